/*
 * Defines the reservation settings rights as numbers 99 to 116, three per section in View,
 * CreateEdit, Delete order, and lists them in ReservationPermissionsSet with the module label
 * "Reservierungen". The range continues directly after PriceSystemPermissions' 98.
 * UserPermission.GlobalPermissions appends the set, sorted by Rank, after the price system rights.
 */
using DORLELIO.Shared.Core.Shared.Enums.Shared;

namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// Holds constants and one static list. The list's CreateEdit entries carry Permission.Edit and
    /// so get Rank 2 from the UserPermission constructor.
    /// </summary>
    public class ReservationPermissions
    {
        #region Reservierungseinstellungen

        /// <summary>
        /// Reservation settings section, 99 to 101, labelled "Reservierungseinstellungen".
        /// </summary>
        public const int Permission_Reservation_ReservationSettings_View = 99;
        public const int Permission_Reservation_ReservationSettings_CreateEdit = 100;
        public const int Permission_Reservation_ReservationSettings_Delete = 101;
        /// <summary>
        /// Contact fields, 102 to 104, labelled "Kontaktfelder".
        /// </summary>
        public const int Permission_Reservation_ContactFields_View = 102;
        public const int Permission_Reservation_ContactFields_CreateEdit = 103;
        public const int Permission_Reservation_ContactFields_Delete = 104;
        /// <summary>
        /// Market codes, 105 to 107, labelled "Marketcodes" in the set.
        /// </summary>
        public const int Permission_Reservation_Marketcodes_View = 105;
        public const int Permission_Reservation_Marketcodes_CreateEdit = 106;
        public const int Permission_Reservation_Marketcodes_Delete = 107;
        /// <summary>
        /// Source codes, 108 to 110, labelled "Sourcecodes".
        /// </summary>
        public const int Permission_Reservation_Sourcecodes_View = 108;
        public const int Permission_Reservation_Sourcecodes_CreateEdit = 109;
        public const int Permission_Reservation_Sourcecodes_Delete = 110;
        /// <summary>
        /// Overbookings, 111 to 113, labelled "Überbuchungen".
        /// </summary>
        public const int Permission_Reservation_Overbookings_View = 111;
        public const int Permission_Reservation_Overbookings_CreateEdit = 112;
        public const int Permission_Reservation_Overbookings_Delete = 113;
        /// <summary>
        /// Debtor settings take 114 to 116, the highest reservation numbers; ModulePermissions
        /// starts at 150.
        /// </summary>
        public const int Permission_Reservation_DebtorSettings_View = 114;
        public const int Permission_Reservation_DebtorSettings_CreateEdit = 115;
        public const int Permission_Reservation_DebtorSettings_Delete = 116;

        #endregion

        /// <summary>
        /// Entries cover only 99 to 113.
        /// </summary>
        public static List<IUserPermission> ReservationPermissionsSet = new List<IUserPermission>()
            {
                new UserPermission(Permission_Reservation_ReservationSettings_View, "Reservierungen", "Reservierungseinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Reservation_ReservationSettings_CreateEdit, "Reservierungen", "Reservierungseinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Reservation_ReservationSettings_Delete, "Reservierungen", "Reservierungseinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Reservation_ContactFields_View, "Reservierungen", "Kontaktfelder", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Reservation_ContactFields_CreateEdit, "Reservierungen", "Kontaktfelder", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Reservation_ContactFields_Delete, "Reservierungen", "Kontaktfelder", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Reservation_Marketcodes_View, "Reservierungen", "Marketcodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Reservation_Marketcodes_CreateEdit, "Reservierungen", "Marketcodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Reservation_Marketcodes_Delete, "Reservierungen", "Marketcodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Reservation_Sourcecodes_View, "Reservierungen", "Sourcecodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Reservation_Sourcecodes_CreateEdit, "Reservierungen", "Sourcecodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Reservation_Sourcecodes_Delete, "Reservierungen", "Sourcecodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Reservation_Overbookings_View, "Reservierungen", "Überbuchungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Reservation_Overbookings_CreateEdit, "Reservierungen", "Überbuchungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Reservation_Overbookings_Delete, "Reservierungen", "Überbuchungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
            };
    }
}
