using DORLELIO.Shared.Core.Shared.Enums.Shared;

namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// Reservation rights take numbers 99 to 116, directly after the price system block ends at 98.
    /// </summary>
    public class ReservationPermissions
    {
        #region Reservierungseinstellungen

        /// <summary>
        /// Three numbers per section: view at the base number, create/edit at base + 1 and delete
        /// at base + 2, so reservation settings use 99, 100 and 101.
        /// </summary>
        public const int Permission_Reservation_ReservationSettings_View = 99;
        public const int Permission_Reservation_ReservationSettings_CreateEdit = 100;
        public const int Permission_Reservation_ReservationSettings_Delete = 101;
        public const int Permission_Reservation_ContactFields_View = 102;
        public const int Permission_Reservation_ContactFields_CreateEdit = 103;
        public const int Permission_Reservation_ContactFields_Delete = 104;
        public const int Permission_Reservation_Marketcodes_View = 105;
        public const int Permission_Reservation_Marketcodes_CreateEdit = 106;
        public const int Permission_Reservation_Marketcodes_Delete = 107;
        public const int Permission_Reservation_Sourcecodes_View = 108;
        public const int Permission_Reservation_Sourcecodes_CreateEdit = 109;
        public const int Permission_Reservation_Sourcecodes_Delete = 110;
        public const int Permission_Reservation_Overbookings_View = 111;
        public const int Permission_Reservation_Overbookings_CreateEdit = 112;
        public const int Permission_Reservation_Overbookings_Delete = 113;
        /// <summary>
        /// Debtor settings, 114 to 116, have constants but no entry in ReservationPermissionsSet,
        /// so they do not appear in GlobalPermissions.
        /// </summary>
        public const int Permission_Reservation_DebtorSettings_View = 114;
        public const int Permission_Reservation_DebtorSettings_CreateEdit = 115;
        public const int Permission_Reservation_DebtorSettings_Delete = 116;

        #endregion

        /// <summary>
        /// Entries cover only 99 to 113; the list repeats the numbers as literals, not as the
        /// constants.
        /// </summary>
        public static List<IUserPermission> ReservationPermissionsSet = new List<IUserPermission>()
            {
                new UserPermission(99, "Reservierungen", "Reservierungseinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(100, "Reservierungen", "Reservierungseinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(101, "Reservierungen", "Reservierungseinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(102, "Reservierungen", "Kontaktfelder", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(103, "Reservierungen", "Kontaktfelder", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(104, "Reservierungen", "Kontaktfelder", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(105, "Reservierungen", "Marketcodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(106, "Reservierungen", "Marketcodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(107, "Reservierungen", "Marketcodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(108, "Reservierungen", "Sourcecodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(109, "Reservierungen", "Sourcecodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(110, "Reservierungen", "Sourcecodes", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(111, "Reservierungen", "Überbuchungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(112, "Reservierungen", "Überbuchungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(113, "Reservierungen", "Überbuchungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
            };
    }
}
