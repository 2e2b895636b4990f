/*
 * Assigns numbers 63 to 98 to the price system rights, three per section in View, CreateEdit,
 * Delete order. It lists them in PriceSystemPermissionSet with the module label "Preissystem" and
 * a section label. The numbers pick up directly after MasterDataPermissions' 62 and stop just
 * before ReservationPermissions' 99, leaving no gap on either side.
 * UserPermission.GlobalPermissions appends the set, sorted by Rank, after the master data rights,
 * and each CreateEdit constant is paired there with Permission.Edit.
 */
namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// Holds constants and a single static list only, and nothing in it is instantiated.
    /// </summary>
    public class PriceSystemPermissions
    {
        #region Preissystem

        /// <summary>
        /// Child levels, 63 to 65, labelled "Kinderstufen"; 63 is the first price system number.
        /// Each section's View constant is the lowest of its three, so section k (counting from 0)
        /// starts at 63 + 3k. For example, Articles is section 3 and starts at 63 + 9 = 72.
        /// </summary>
        public const int Permission_PriceSystem_ChildLevels_View = 63;

        public const int Permission_PriceSystem_ChildLevels_CreateEdit = 64;

        public const int Permission_PriceSystem_ChildLevels_Delete = 65;


        /// <summary>
        /// Product groups, 66 to 68, labelled "Warengruppen".
        /// </summary>
        public const int Permission_PriceSystem_ProductGroups_View = 66;

        public const int Permission_PriceSystem_ProductGroups_CreateEdit = 67;

        public const int Permission_PriceSystem_ProductGroups_Delete = 68;


        /// <summary>
        /// Invoice groups, 69 to 71, labelled "Rechnungsgruppierung".
        /// </summary>
        public const int Permission_PriceSystem_InvoiceGroups_View = 69;

        public const int Permission_PriceSystem_InvoiceGroups_CreateEdit = 70;

        public const int Permission_PriceSystem_InvoiceGroups_Delete = 71;


        /// <summary>
        /// Articles, 72 to 74, labelled "Artikel".
        /// </summary>
        public const int Permission_PriceSystem_Articles_View = 72;

        public const int Permission_PriceSystem_Articles_CreateEdit = 73;

        public const int Permission_PriceSystem_Articles_Delete = 74;


        /// <summary>
        /// Expenditure articles, 75 to 77, are kept as their own section, labelled
        /// "Ausgabenartikel", next to ordinary articles.
        /// </summary>
        public const int Permission_PriceSystem_ExpenditureArticles_View = 75;

        public const int Permission_PriceSystem_ExpenditureArticles_CreateEdit = 76;

        public const int Permission_PriceSystem_ExpenditureArticles_Delete = 77;


        /// <summary>
        /// Payment methods, 78 to 80, labelled "Zahlarten". ModulePermissions keeps separate
        /// payment settings rights at 150 to 152.
        /// </summary>
        public const int Permission_PriceSystem_PaymentMethod_View = 78;

        public const int Permission_PriceSystem_PaymentMethod_CreateEdit = 79;

        public const int Permission_PriceSystem_PaymentMethod_Delete = 80;


        /// <summary>
        /// Cancellation policies, 81 to 83, labelled "Stornobedingungen".
        /// </summary>
        public const int Permission_PriceSystem_CancellationPolicies_View = 81;

        public const int Permission_PriceSystem_CancellationPolicies_CreateEdit = 82;

        public const int Permission_PriceSystem_CancellationPolicies_Delete = 83;


        /// <summary>
        /// The RateTemplates constants, 84 to 86, carry the section label "Raten" in the set.
        /// </summary>
        public const int Permission_PriceSystem_RateTemplates_View = 84;

        public const int Permission_PriceSystem_RateTemplates_CreateEdit = 85;

        public const int Permission_PriceSystem_RateTemplates_Delete = 86;


        /// <summary>
        /// Packages, 87 to 89, labelled "Pakete".
        /// </summary>
        public const int Permission_PriceSystem_Packages_View = 87;

        public const int Permission_PriceSystem_Packages_CreateEdit = 88;

        public const int Permission_PriceSystem_Packages_Delete = 89;


        /// <summary>
        /// Restrictions, 90 to 92, labelled "Restriktionen".
        /// </summary>
        public const int Permission_PriceSystem_Restrictions_View = 90;

        public const int Permission_PriceSystem_Restrictions_CreateEdit = 91;

        public const int Permission_PriceSystem_Restrictions_Delete = 92;


        /// <summary>
        /// Price lists, 93 to 95. As section k = 10 they start at 63 + 30 = 93.
        /// </summary>
        public const int Permission_PriceSystem_PriceLists_View = 93;

        public const int Permission_PriceSystem_PriceLists_CreateEdit = 94;

        public const int Permission_PriceSystem_PriceLists_Delete = 95;

        /// <summary>
        /// Company prices take 96 to 98, the last numbers before ReservationPermissions begins at
        /// 99. Any further price system section must take numbers beyond those already used
        /// elsewhere.
        /// </summary>
        public const int Permission_PriceSystem_CompanyPrices_View = 96;

        public const int Permission_PriceSystem_CompanyPrices_CreateEdit = 97;

        public const int Permission_PriceSystem_CompanyPrices_Delete = 98;

        #endregion

        /// <summary>
        /// Entries run from 63 to 95.
        /// </summary>
        public static List<IUserPermission> PriceSystemPermissionSet = new List<IUserPermission>()
            {

                new UserPermission(Permission_PriceSystem_ChildLevels_View, "Preissystem", "Kinderstufen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_ChildLevels_CreateEdit, "Preissystem", "Kinderstufen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_ChildLevels_Delete, "Preissystem", "Kinderstufen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_ProductGroups_View, "Preissystem", "Warengruppen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_ProductGroups_CreateEdit, "Preissystem", "Warengruppen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_ProductGroups_Delete, "Preissystem", "Warengruppen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_InvoiceGroups_View, "Preissystem", "Rechnungsgruppierung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_InvoiceGroups_CreateEdit, "Preissystem", "Rechnungsgruppierung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_InvoiceGroups_Delete, "Preissystem", "Rechnungsgruppierung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_Articles_View, "Preissystem", "Artikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_Articles_CreateEdit, "Preissystem", "Artikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_Articles_Delete, "Preissystem", "Artikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_ExpenditureArticles_View, "Preissystem", "Ausgabenartikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_ExpenditureArticles_CreateEdit, "Preissystem", "Ausgabenartikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_ExpenditureArticles_Delete, "Preissystem", "Ausgabenartikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_PaymentMethod_View, "Preissystem", "Zahlarten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_PaymentMethod_CreateEdit, "Preissystem", "Zahlarten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_PaymentMethod_Delete, "Preissystem", "Zahlarten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_CancellationPolicies_View, "Preissystem", "Stornobedingungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_CancellationPolicies_CreateEdit, "Preissystem", "Stornobedingungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_CancellationPolicies_Delete, "Preissystem", "Stornobedingungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_RateTemplates_View, "Preissystem", "Raten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_RateTemplates_CreateEdit, "Preissystem", "Raten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_RateTemplates_Delete, "Preissystem", "Raten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_Packages_View, "Preissystem", "Pakete", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_Packages_CreateEdit, "Preissystem", "Pakete", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_Packages_Delete, "Preissystem", "Pakete", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_Restrictions_View, "Preissystem", "Restriktionen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_Restrictions_CreateEdit, "Preissystem", "Restriktionen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_Restrictions_Delete, "Preissystem", "Restriktionen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_PriceSystem_PriceLists_View, "Preissystem", "Preislisten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_PriceSystem_PriceLists_CreateEdit, "Preissystem", "Preislisten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_PriceSystem_PriceLists_Delete, "Preissystem", "Preislisten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
            };
    }
}
