/*
 * Assigns the front office permission ids and registers them in a static list with labels and a
 * Permission kind. Eight areas, from dashboard to appointments, use the consecutive block 0–23.
 * Contact fields take 192–194, and the out-of-order and channel manager areas take 250–255. Every
 * area has a View, CreateEdit and Delete id, which gives 33 constants and 33 list entries.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;
public class FrontOfficePermissions
{
        #region  > > > > > > > Front Office

    /// <summary>
    /// The dashboard view id is 0, the default value of an int, so an int id that was never
    /// assigned equals this permission.
    /// </summary>
    public const int Permission_FrontOffice_DashBoard_View = 0;
    public const int Permission_FrontOffice_DashBoard_CreateEdit = 1;
    public const int Permission_FrontOffice_DashBoard_Delete = 2;

    /// <summary>
    /// From here each area starts three above the previous one: Reservation at 3,
    /// ReservationSchedule at 6, CategorySchedule at 9, DailyPrices at 12 and Contacts at 15.
    /// </summary>
    public const int Permission_FrontOffice_Reservation_View = 3;
    public const int Permission_FrontOffice_Reservation_CreateEdit = 4;
    public const int Permission_FrontOffice_Reservation_Delete = 5;

    public const int Permission_FrontOffice_ReservationSchedule_View = 6;
    public const int Permission_FrontOffice_ReservationSchedule_CreateEdit = 7;
    public const int Permission_FrontOffice_ReservationSchedule_Delete = 8;

    public const int Permission_FrontOffice_CategorySchedule_View = 9;
    public const int Permission_FrontOffice_CategorySchedule_CreateEdit = 10;
    public const int Permission_FrontOffice_CategorySchedule_Delete = 11;

    public const int Permission_FrontOffice_DailyPrices_View = 12;
    public const int Permission_FrontOffice_DailyPrices_CreateEdit = 13;
    public const int Permission_FrontOffice_DailyPrices_Delete = 14;

    public const int Permission_FrontOffice_Contacts_View = 15;
    public const int Permission_FrontOffice_Contacts_CreateEdit = 16;
    public const int Permission_FrontOffice_Contacts_Delete = 17;

    /// <summary>
    /// Sits between contacts and reporting in the source but takes 192–194 rather than 18–20.
    /// Reporting keeps 18 and appointments keep 21, so the 0–23 block has no gap.
    /// </summary>
    public const int Permission_FrontOffice_ContactFields_View = 192;
    public const int Permission_FrontOffice_ContactFields_CreateEdit = 193;
    public const int Permission_FrontOffice_ContactFields_Delete = 194;

    /// <summary>
    /// Reporting takes 18–20 and appointments take 21–23, closing the block that began at 0.
    /// </summary>
    public const int Permission_FrontOffice_Reporting_View = 18;
    public const int Permission_FrontOffice_Reporting_CreateEdit = 19;
    public const int Permission_FrontOffice_Reporting_Delete = 20;

    public const int Permission_FrontOffice_Appointments_View = 21;
    public const int Permission_FrontOffice_Appointments_CreateEdit = 22;
    public const int Permission_FrontOffice_Appointments_Delete = 23;

    /// <summary>
    /// Out of order uses 250–252 and the channel manager uses 253–255, well above the main block.
    /// </summary>
    public const int Permission_FrontOffice_OutOfOrder_View = 250;
    public const int Permission_FrontOffice_OutOfOrder_CreateEdit = 251;
    public const int Permission_FrontOffice_OutOfOrder_Delete = 252;

    public const int Permission_FrontOffice_Channelmanager_View = 253;
    public const int Permission_FrontOffice_Channelmanager_CreateEdit = 254;
    public const int Permission_FrontOffice_Channelmanager_Delete = 255;

    /// <summary>
    /// Holds 33 entries, not in id order. The channel manager triple comes first in reverse (255,
    /// 254, 253), then the out-of-order triple, also reversed (252, 251, 250). The remaining areas
    /// follow in View, Edit, Delete order, with contact fields listed after contacts. Each
    /// CreateEdit id is registered as Permission.Edit.
    /// </summary>
    public static List<IUserPermission> FrontOfficePermissionSet = new List<IUserPermission>
    {
        //Front Office
        new UserPermission(Permission_FrontOffice_Channelmanager_Delete, "Front Office", "Channelmanager", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_Channelmanager_CreateEdit, "Front Office", "Channelmanager", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_Channelmanager_View, "Front Office", "Channelmanager", Shared.Enums.Shared.Permission.View),

        new UserPermission(Permission_FrontOffice_OutOfOrder_Delete, "Front Office", "Out of Order", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_OutOfOrder_CreateEdit, "Front Office", "Out of Order", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_OutOfOrder_View, "Front Office", "Out of Order", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_DashBoard_View, "Front Office", "Dashboard", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_DashBoard_CreateEdit, "Front Office", "Dashboard", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_DashBoard_Delete, "Front Office", "Dashboard", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_Reservation_View, "Front Office", "Reservierungen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_Reservation_CreateEdit, "Front Office", "Reservierungen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_Reservation_Delete, "Front Office", "Reservierungen", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_ReservationSchedule_View, "Front Office", "Belegungsplan", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_ReservationSchedule_CreateEdit, "Front Office", "Belegungsplan", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_ReservationSchedule_Delete, "Front Office", "Belegungsplan", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_CategorySchedule_View, "Front Office", "Kategoriespiegel", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_CategorySchedule_CreateEdit, "Front Office", "Kategoriespiegel", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_CategorySchedule_Delete, "Front Office", "Kategoriespiegel", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_DailyPrices_View, "Front Office", "Preise & Restriktionen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_DailyPrices_CreateEdit, "Front Office", "Preise & Restriktionen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_DailyPrices_Delete, "Front Office", "Preise & Restriktionen", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_Contacts_View, "Front Office", "Kontakte", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_Contacts_CreateEdit, "Front Office", "Kontakte", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_Contacts_Delete, "Front Office", "Kontakte", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_ContactFields_View, "Front Office", "Kontaktfelder", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_ContactFields_CreateEdit, "Front Office", "Kontaktfelder", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_ContactFields_Delete, "Front Office", "Kontaktfelder", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_Reporting_View, "Front Office", "Reporting", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_Reporting_CreateEdit, "Front Office", "Reporting", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_Reporting_Delete, "Front Office", "Reporting", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FrontOffice_Appointments_View, "Front Office", "Termine", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FrontOffice_Appointments_CreateEdit, "Front Office", "Termine", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FrontOffice_Appointments_Delete, "Front Office", "Termine", Shared.Enums.Shared.Permission.Delete)
    };
            #endregion
}
