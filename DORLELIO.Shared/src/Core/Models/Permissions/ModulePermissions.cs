/*
 * Lists the rights for optional modules such as payment, kiosk, channel manager and heat control,
 * each as a View, CreateEdit and Delete number. It registers them with labels in
 * ModulePermissionSet under the module label "Module". The numbers do not form one block: 150 to
 * 173 cover eight sections, 198 to 200 the offer manager, and 224 to 226 the registration form
 * settings. UserPermission.GlobalPermissions appends this set, sorted by Rank, after the dispatch
 * settings rights.
 */
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// Has only constants and one static list and no instance members, so it is used through its
    /// static fields.
    /// </summary>
    public class ModulePermissions
    {
        #region Payment

        /// <summary>
        /// Payment settings, 150 to 152, are the lowest module numbers and sit well above
        /// ReservationPermissions' last number, 116.
        /// </summary>
        public const int Permission_Modules_PaymentSettings_View = 150;
        public const int Permission_Modules_PaymentSettings_CreateEdit = 151;
        public const int Permission_Modules_PaymentSettings_Delete = 152;

        #endregion

        #region KIOSK

        /// <summary>
        /// Kiosk rights, 153 to 155, labelled "Kiosk" in the set.
        /// </summary>
        public const int Permission_Modules_KioskSettings_View = 153;
        public const int Permission_Modules_KioskSettings_CreateEdit = 154;
        public const int Permission_Modules_KioskSettings_Delete = 155;

        #endregion

        #region GuestAccount 

        /// <summary>
        /// Guest account rights, 156 to 158. The set's section label is "Gäste-Account".
        /// </summary>
        public const int Permission_Modules_GuestAccountSettings_View = 156;
        public const int Permission_Modules_GuestAccountSettings_CreateEdit = 157;
        public const int Permission_Modules_GuestAccountSettings_Delete = 158;

        #endregion

        #region CM

        /// <summary>
        /// Channel manager rights, 159 to 161, labelled "Channelmanager".
        /// </summary>
        public const int Permission_Modules_Channelmanager_View = 159;
        public const int Permission_Modules_Channelmanager_CreateEdit = 160;
        public const int Permission_Modules_Channelmanager_Delete = 161;

        #endregion

        #region IBE 

        /// <summary>
        /// IBE rights, 162 to 164. The set uses the label "IBE" as it stands.
        /// </summary>
        public const int Permission_Modules_IBESettings_View = 162;
        public const int Permission_Modules_IBESettings_CreateEdit = 163;
        public const int Permission_Modules_IBESettings_Delete = 164;

        #endregion

        #region RegistrationForm

        /// <summary>
        /// Registration form rights with the set label "Meldeschein". A second group at 224 to 226
        /// carries the label "Meldeschein Einstellungen", so the two are separate rights with
        /// separate numbers.
        /// </summary>
        public const int Permission_Modules_RegistrationForm_View = 165;
        public const int Permission_Modules_RegistrationForm_CreateEdit = 166;
        public const int Permission_Modules_RegistrationForm_Delete = 167;

        #endregion

        #region HotelInformation

        /// <summary>
        /// Module-level hotel information, 168 to 170, labelled "Hotelinformationen".
        /// MasterDataPermissions has its own hotel data rights, 39 to 41.
        /// </summary>
        public const int Permission_Modules_HotelInformation_View = 168;
        public const int Permission_Modules_HotelInformation_CreateEdit = 169;
        public const int Permission_Modules_HotelInformation_Delete = 170;

        #endregion

        #region HeatControl

        /// <summary>
        /// Heat control, 171 to 173, ends the contiguous run that started at 150. No constant in
        /// this class uses 174 to 197.
        /// </summary>
        public const int Permission_Modules_HeatControl_View = 171;
        public const int Permission_Modules_HeatControl_CreateEdit = 172;
        public const int Permission_Modules_HeatControl_Delete = 173;

        #endregion
       
        #region OfferManager

        /// <summary>
        /// Offer manager rights jump to 198 to 200 and are labelled "Angebotsmanager" in the set.
        /// </summary>
        public const int Permission_Modules_OfferManagerSettings_View = 198;
        public const int Permission_Modules_OfferManagerSettings_CreateEdit = 199;
        public const int Permission_Modules_OfferManagerSettings_Delete = 200;

        #endregion

        #region Registration Form

        /// <summary>
        /// These names use the prefix Permission_Module_ without the s that the other constants
        /// here have, so a search for Permission_Modules_ does not find them. At 224 to 226 they
        /// are the highest numbers in this class.
        /// </summary>
        public const int Permission_Module_RegistrationFormSettings_View = 224;
        public const int Permission_Module_RegistrationFormSettings_CreateEdit = 225;
        public const int Permission_Module_RegistrationFormSettings_Delete = 226;

        #endregion

        /// <summary>
        /// Holds thirty entries, one per constant. The registration form settings group comes first
        /// and in Delete, Edit, View order. GlobalPermissions' sort by Rank loses that order and
        /// puts every view first: 224, 150, 153, 156, 159, 162, 165, 168, 171, 198, then the edits
        /// in the same section order, then the deletes.
        /// </summary>
        public static List<IUserPermission> ModulePermissionSet = new List<IUserPermission>()
            {
                new UserPermission(Permission_Module_RegistrationFormSettings_Delete, "Module", "Meldeschein Einstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
                new UserPermission(Permission_Module_RegistrationFormSettings_CreateEdit, "Module", "Meldeschein Einstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Module_RegistrationFormSettings_View, "Module", "Meldeschein Einstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),

                new UserPermission(Permission_Modules_PaymentSettings_View, "Module", "Paymenteinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_PaymentSettings_CreateEdit, "Module", "Paymenteinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_PaymentSettings_Delete, "Module", "Paymenteinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_KioskSettings_View, "Module", "Kiosk", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_KioskSettings_CreateEdit, "Module", "Kiosk", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_KioskSettings_Delete, "Module", "Kiosk", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_GuestAccountSettings_View, "Module", "Gäste-Account", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_GuestAccountSettings_CreateEdit, "Module", "Gäste-Account", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_GuestAccountSettings_Delete, "Module", "Gäste-Account", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_Channelmanager_View, "Module", "Channelmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_Channelmanager_CreateEdit, "Module", "Channelmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_Channelmanager_Delete, "Module", "Channelmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_IBESettings_View, "Module", "IBE", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_IBESettings_CreateEdit, "Module", "IBE", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_IBESettings_Delete, "Module", "IBE", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_RegistrationForm_View, "Module", "Meldeschein", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_RegistrationForm_CreateEdit, "Module", "Meldeschein", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_RegistrationForm_Delete, "Module", "Meldeschein", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_HotelInformation_View, "Module", "Hotelinformationen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_HotelInformation_CreateEdit, "Module", "Hotelinformationen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_HotelInformation_Delete, "Module", "Hotelinformationen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_HeatControl_View, "Module", "Heizungssteuerung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_HeatControl_CreateEdit, "Module", "Heizungssteuerung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_HeatControl_Delete, "Module", "Heizungssteuerung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Modules_OfferManagerSettings_View, "Module", "Angebotsmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Modules_OfferManagerSettings_CreateEdit, "Module", "Angebotsmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Modules_OfferManagerSettings_Delete, "Module", "Angebotsmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
            };
    }
}
