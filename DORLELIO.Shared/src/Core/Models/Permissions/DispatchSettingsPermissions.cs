/*
 * Defines the numeric permission ids for the dispatch settings and registers each one as a
 * UserPermission entry. Six areas each get a View, CreateEdit and Delete id, numbered
 * consecutively from 132 to 149. The static list pairs each id with a group label shared by all
 * entries, an area label shared by each triple, and the matching Permission enum value. The
 * constants let other code refer to an id by name, and the list supplies the labels and kind for
 * every id.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;
public class DispatchSettingsPermissions
{
    #region  > > > > > > > Versandeinstellungen

    /// <summary>
    /// Ids run in threes per area: View, then CreateEdit, then Delete. The area at position k (from
    /// 0) therefore starts at 132 + 3k; Stay, the third area (k = 2), starts at 138. Because these
    /// are const, their values are compiled into any assembly that uses them, so a renumbering
    /// takes effect there only after that assembly is rebuilt.
    /// </summary>
    public const int Permission_DispatchSettings_Booking_View = 132;
    public const int Permission_DispatchSettings_Booking_CreateEdit = 133;
    public const int Permission_DispatchSettings_Booking_Delete = 134;

    public const int Permission_DispatchSettings_Arrival_View = 135;
    public const int Permission_DispatchSettings_Arrival_CreateEdit = 136;
    public const int Permission_DispatchSettings_Arrival_Delete = 137;

    public const int Permission_DispatchSettings_Stay_View = 138;
    public const int Permission_DispatchSettings_Stay_CreateEdit = 139;
    public const int Permission_DispatchSettings_Stay_Delete = 140;

    public const int Permission_DispatchSettings_Departure_View = 141;
    public const int Permission_DispatchSettings_Departure_CreateEdit = 142;
    public const int Permission_DispatchSettings_Departure_Delete = 143;

    public const int Permission_DispatchSettings_Invoice_View = 144;
    public const int Permission_DispatchSettings_Invoice_CreateEdit = 145;
    public const int Permission_DispatchSettings_Invoice_Delete = 146;

    public const int Permission_DispatchSettings_Offer_View = 147;
    public const int Permission_DispatchSettings_Offer_CreateEdit = 148;
    public const int Permission_DispatchSettings_Offer_Delete = 149;

    /// <summary>
    /// Built once by the static initializer before the class is first used. It holds one entry per
    /// constant above, 18 in all, in the same order as the ids. Each CreateEdit id is registered
    /// with Permission.Edit, so creating and editing fall under a single entry per area.
    /// </summary>
    public static List<IUserPermission> DispatchSettingsPermissionSet = new List<IUserPermission>
    {
        new UserPermission(Permission_DispatchSettings_Booking_View, "Versandeinstellungen", "Buchung", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DispatchSettings_Booking_CreateEdit, "Versandeinstellungen", "Buchung", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DispatchSettings_Booking_Delete, "Versandeinstellungen", "Buchung", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_DispatchSettings_Arrival_View, "Versandeinstellungen", "Anreise", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DispatchSettings_Arrival_CreateEdit, "Versandeinstellungen", "Anreise", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DispatchSettings_Arrival_Delete, "Versandeinstellungen", "Anreise", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_DispatchSettings_Stay_View, "Versandeinstellungen", "Aufenthalt", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DispatchSettings_Stay_CreateEdit, "Versandeinstellungen", "Aufenthalt", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DispatchSettings_Stay_Delete, "Versandeinstellungen", "Aufenthalt", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_DispatchSettings_Departure_View, "Versandeinstellungen", "Abreise", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DispatchSettings_Departure_CreateEdit, "Versandeinstellungen", "Abreise", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DispatchSettings_Departure_Delete, "Versandeinstellungen", "Abreise", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_DispatchSettings_Invoice_View, "Versandeinstellungen", "Rechnung", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DispatchSettings_Invoice_CreateEdit, "Versandeinstellungen", "Rechnung", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DispatchSettings_Invoice_Delete, "Versandeinstellungen", "Rechnung", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_DispatchSettings_Offer_View, "Versandeinstellungen", "Angebot", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DispatchSettings_Offer_CreateEdit, "Versandeinstellungen", "Angebot", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DispatchSettings_Offer_Delete, "Versandeinstellungen", "Angebot", Shared.Enums.Shared.Permission.Delete)
    };

    #endregion
}
