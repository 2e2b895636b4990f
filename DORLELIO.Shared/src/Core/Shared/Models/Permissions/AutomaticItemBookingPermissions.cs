/*
 * Defines the numeric IDs for automatic item booking permissions and one static list that pairs
 * each ID with a German module label, an area label and a Permission level. Rules and charge
 * groups each get three consecutive IDs (View, CreateEdit, Delete) within 256 to 261.
 */
using DORLELIO.Shared.Core.Models.Permissions;
using DORLELIO.Shared.Core.Shared.Enums.Shared;

namespace DORLELIO.Shared.Core.Shared.Models.Permissions
{
    public class AutomaticItemBookingPermissions
    {
        public const int Permission_AutomaticItemBooking_AutomaticBookingRule_View = 256;
        public const int Permission_AutomaticItemBooking_AutomaticBookingRule_CreateEdit = 257;
        public const int Permission_AutomaticItemBooking_AutomaticBookingRule_Delete = 258;
        public const int Permission_AutomaticItemBooking_ChargeGroup_View = 259;
        public const int Permission_AutomaticItemBooking_ChargeGroup_CreateEdit = 260;
        public const int Permission_AutomaticItemBooking_ChargeGroup_Delete = 261;

        /// <summary>
        /// Entries run from the highest ID down, with charge groups before rules. Each CreateEdit
        /// constant maps to Permission.Edit, so one ID covers both creating and editing.
        /// </summary>
        public static List<IUserPermission> AutomaticItemBookingPermissionsSet = new List<IUserPermission>
        {
            new UserPermission(Permission_AutomaticItemBooking_ChargeGroup_Delete,"Aufbuchungsfunktion","Gebührengruppe",Permission.Delete),
            new UserPermission(Permission_AutomaticItemBooking_ChargeGroup_CreateEdit,"Aufbuchungsfunktion","Gebührengruppe",Permission.Edit),
            new UserPermission(Permission_AutomaticItemBooking_ChargeGroup_View,"Aufbuchungsfunktion","Gebührengruppe",Permission.View),
            new UserPermission(Permission_AutomaticItemBooking_AutomaticBookingRule_Delete,"Aufbuchungsfunktion","Aufbuchungsregeln",Permission.Delete),
            new UserPermission(Permission_AutomaticItemBooking_AutomaticBookingRule_CreateEdit,"Aufbuchungsfunktion","Aufbuchungsregeln",Permission.Edit),
            new UserPermission(Permission_AutomaticItemBooking_AutomaticBookingRule_View,"Aufbuchungsfunktion","Aufbuchungsregeln",Permission.View)
        };
    }
}
