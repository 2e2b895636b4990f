namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// Price system rights take numbers 63 to 98, three per section in the order view, create/edit,
    /// delete, following on from master data at 62.
    /// </summary>
    public class PriceSystemPermissions
    {
        #region Preissystem

        /// <summary>
        /// Child levels start the block at 63, directly after master data ends at 62.
        /// </summary>
        public const int Permission_PriceSystem_ChildLevels_View = 63;

        public const int Permission_PriceSystem_ChildLevels_CreateEdit = 64;

        public const int Permission_PriceSystem_ChildLevels_Delete = 65;


        /// <summary>
        /// Every section follows the pattern base for view, base + 1 for create/edit and base + 2
        /// for delete, so product groups use 66, 67 and 68.
        /// </summary>
        public const int Permission_PriceSystem_ProductGroups_View = 66;

        public const int Permission_PriceSystem_ProductGroups_CreateEdit = 67;

        public const int Permission_PriceSystem_ProductGroups_Delete = 68;


        public const int Permission_PriceSystem_InvoiceGroups_View = 69;

        public const int Permission_PriceSystem_InvoiceGroups_CreateEdit = 70;

        public const int Permission_PriceSystem_InvoiceGroups_Delete = 71;


        public const int Permission_PriceSystem_Articles_View = 72;

        public const int Permission_PriceSystem_Articles_CreateEdit = 73;

        public const int Permission_PriceSystem_Articles_Delete = 74;


        public const int Permission_PriceSystem_ExpenditureArticles_View = 75;

        public const int Permission_PriceSystem_ExpenditureArticles_CreateEdit = 76;

        public const int Permission_PriceSystem_ExpenditureArticles_Delete = 77;


        public const int Permission_PriceSystem_PaymentMethod_View = 78;

        public const int Permission_PriceSystem_PaymentMethod_CreateEdit = 79;

        public const int Permission_PriceSystem_PaymentMethod_Delete = 80;


        public const int Permission_PriceSystem_CancellationPolicies_View = 81;

        public const int Permission_PriceSystem_CancellationPolicies_CreateEdit = 82;

        public const int Permission_PriceSystem_CancellationPolicies_Delete = 83;


        /// <summary>
        /// Constants named RateTemplates match the entries labelled "Raten" in the set, numbers 84
        /// to 86.
        /// </summary>
        public const int Permission_PriceSystem_RateTemplates_View = 84;

        public const int Permission_PriceSystem_RateTemplates_CreateEdit = 85;

        public const int Permission_PriceSystem_RateTemplates_Delete = 86;


        public const int Permission_PriceSystem_Packages_View = 87;

        public const int Permission_PriceSystem_Packages_CreateEdit = 88;

        public const int Permission_PriceSystem_Packages_Delete = 89;


        public const int Permission_PriceSystem_Restrictions_View = 90;

        public const int Permission_PriceSystem_Restrictions_CreateEdit = 91;

        public const int Permission_PriceSystem_Restrictions_Delete = 92;


        public const int Permission_PriceSystem_PriceLists_View = 93;

        public const int Permission_PriceSystem_PriceLists_CreateEdit = 94;

        public const int Permission_PriceSystem_PriceLists_Delete = 95;

        /// <summary>
        /// Company prices, 96 to 98, have constants but no entry in PriceSystemPermissionSet, so
        /// they do not appear in GlobalPermissions.
        /// </summary>
        public const int Permission_PriceSystem_CompanyPrices_View = 96;

        public const int Permission_PriceSystem_CompanyPrices_CreateEdit = 97;

        public const int Permission_PriceSystem_CompanyPrices_Delete = 98;

        #endregion

        /// <summary>
        /// The list entries use number literals, not the constants; each constant must match the
        /// index of its entry. Entries run from 63 to 95.
        /// </summary>
        public static List<IUserPermission> PriceSystemPermissionSet = new List<IUserPermission>()
            {

                new UserPermission(63, "Preissystem", "Kinderstufen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(64, "Preissystem", "Kinderstufen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(65, "Preissystem", "Kinderstufen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(66, "Preissystem", "Warengruppen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(67, "Preissystem", "Warengruppen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(68, "Preissystem", "Warengruppen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(69, "Preissystem", "Rechnungsgruppierung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(70, "Preissystem", "Rechnungsgruppierung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(71, "Preissystem", "Rechnungsgruppierung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(72, "Preissystem", "Artikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(73, "Preissystem", "Artikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(74, "Preissystem", "Artikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(75, "Preissystem", "Ausgabenartikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(76, "Preissystem", "Ausgabenartikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(77, "Preissystem", "Ausgabenartikel", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(78, "Preissystem", "Zahlarten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(79, "Preissystem", "Zahlarten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(80, "Preissystem", "Zahlarten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(81, "Preissystem", "Stornobedingungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(82, "Preissystem", "Stornobedingungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(83, "Preissystem", "Stornobedingungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(84, "Preissystem", "Raten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(85, "Preissystem", "Raten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(86, "Preissystem", "Raten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(87, "Preissystem", "Pakete", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(88, "Preissystem", "Pakete", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(89, "Preissystem", "Pakete", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(90, "Preissystem", "Restriktionen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(91, "Preissystem", "Restriktionen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(92, "Preissystem", "Restriktionen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(93, "Preissystem", "Preislisten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(94, "Preissystem", "Preislisten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(95, "Preissystem", "Preislisten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
            };
    }
}
