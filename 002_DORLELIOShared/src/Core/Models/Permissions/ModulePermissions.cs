using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// Module rights are not one contiguous block: 150 to 173, then 198 to 200 and 224 to 226. The
    /// numbers between them are outside this class, so a new module needs a number that no other
    /// permission class uses.
    /// </summary>
    public class ModulePermissions
    {
        #region Payment

        /// <summary>
        /// Same numbering as the other areas: view at the base number, edit at base + 1, delete at
        /// base + 2.
        /// </summary>
        public const int Permission_Modules_PaymentSettings_View = 150;
        public const int Permission_Modules_PaymentSettings_CreateEdit = 151;
        public const int Permission_Modules_PaymentSettings_Delete = 152;

        #endregion

        #region KIOSK

        public const int Permission_Modules_KioskSettings_View = 153;
        public const int Permission_Modules_KioskSettings_CreateEdit = 154;
        public const int Permission_Modules_KioskSettings_Delete = 155;

        #endregion

        #region GuestAccount 

        public const int Permission_Modules_GuestAccountSettings_View = 156;
        public const int Permission_Modules_GuestAccountSettings_CreateEdit = 157;
        public const int Permission_Modules_GuestAccountSettings_Delete = 158;

        #endregion

        #region CM

        public const int Permission_Modules_Channelmanager_View = 159;
        public const int Permission_Modules_Channelmanager_CreateEdit = 160;
        public const int Permission_Modules_Channelmanager_Delete = 161;

        #endregion

        #region IBE 

        public const int Permission_Modules_IBESettings_View = 162;
        public const int Permission_Modules_IBESettings_CreateEdit = 163;
        public const int Permission_Modules_IBESettings_Delete = 164;

        #endregion

        #region RegistrationForm

        public const int Permission_Modules_RegistrationForm_View = 165;
        public const int Permission_Modules_RegistrationForm_CreateEdit = 166;
        public const int Permission_Modules_RegistrationForm_Delete = 167;

        #endregion

        #region HotelInformation

        /// <summary>
        /// These module rights for hotel information (168 to 170) are separate from the master data
        /// rights for hotel information (39 to 41), and both are checked on their own numbers.
        /// </summary>
        public const int Permission_Modules_HotelInformation_View = 168;
        public const int Permission_Modules_HotelInformation_CreateEdit = 169;
        public const int Permission_Modules_HotelInformation_Delete = 170;

        #endregion

        #region HeatControl

        public const int Permission_Modules_HeatControl_View = 171;
        public const int Permission_Modules_HeatControl_CreateEdit = 172;
        public const int Permission_Modules_HeatControl_Delete = 173;

        #endregion
       
        #region OfferManager

        /// <summary>
        /// OfferManager continues at 198, not 174, so the numbers in each area are not consecutive.
        /// </summary>
        public const int Permission_Modules_OfferManagerSettings_View = 198;
        public const int Permission_Modules_OfferManagerSettings_CreateEdit = 199;
        public const int Permission_Modules_OfferManagerSettings_Delete = 200;

        #endregion

        #region Registration Form

        /// <summary>
        /// This region, 224 to 226 with the label "Meldeschein Einstellungen", is separate from
        /// RegistrationForm (165 to 167) with the label "Meldeschein"; the two are told apart only
        /// by their numbers.
        /// </summary>
        public const int Permission_Module_RegistrationFormSettings_View = 224;
        public const int Permission_Module_RegistrationFormSettings_CreateEdit = 225;
        public const int Permission_Module_RegistrationFormSettings_Delete = 226;

        #endregion

        /// <summary>
        /// Entries 224 to 226 come first, from delete down to view. That order has no effect on
        /// GlobalPermissions, which sorts the list by rank; among entries of equal rank, OrderBy is
        /// stable, so 224 still comes before 150 in the view group.
        /// </summary>
        public static List<IUserPermission> ModulePermissionSet = new List<IUserPermission>()
            {
                new UserPermission(226, "Module", "Meldeschein Einstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
                new UserPermission(225, "Module", "Meldeschein Einstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(224, "Module", "Meldeschein Einstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),

                new UserPermission(150, "Module", "Paymenteinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(151, "Module", "Paymenteinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(152, "Module", "Paymenteinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(153, "Module", "Kiosk", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(154, "Module", "Kiosk", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(155, "Module", "Kiosk", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(156, "Module", "Gäste-Account", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(157, "Module", "Gäste-Account", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(158, "Module", "Gäste-Account", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(159, "Module", "Channelmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(160, "Module", "Channelmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(161, "Module", "Channelmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(162, "Module", "IBE", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(163, "Module", "IBE", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(164, "Module", "IBE", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(165, "Module", "Meldeschein", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(166, "Module", "Meldeschein", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(167, "Module", "Meldeschein", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(168, "Module", "Hotelinformationen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(169, "Module", "Hotelinformationen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(170, "Module", "Hotelinformationen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(171, "Module", "Heizungssteuerung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(172, "Module", "Heizungssteuerung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(173, "Module", "Heizungssteuerung", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(198, "Module", "Angebotsmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(199, "Module", "Angebotsmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(200, "Module", "Angebotsmanager", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
            };
    }
}
