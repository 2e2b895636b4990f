/*
 * Declares the event manager permission ids, 201 to 223, and registers each in a static list with
 * a label pair and a Permission kind. A single module-level view id, 201, comes first. Six areas
 * follow as View, CreateEdit, Delete triples from 202 to 219, then the events triple at 220–222,
 * and finally a lone view id for event search at 223. The list mirrors the constants one for one
 * and in ascending id order.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;
public class EventmanagerPermissions
{
    #region Eventmanager

    /// <summary>
    /// Registered under the area label for the module itself and only as View, so it has no edit or
    /// delete counterpart.
    /// </summary>
    public const int Permission_Modules_Eventmanager_View = 201;

    /// <summary>
    /// Triples start at 202 and step by three, so the area at position k (from 0) begins at 202 +
    /// 3k. Venues, the fourth area (k = 3), therefore begin at 211.
    /// </summary>
    public const int Permission_Eventmanger_Eventtypes_View = 202;
    public const int Permission_Eventmanger_Eventtypes_CreateEdit = 203;
    public const int Permission_Eventmanger_Eventtypes_Delete = 204;

    public const int Permission_Eventmanger_SeatingArrangements_View = 205;
    public const int Permission_Eventmanger_SeatingArrangements_CreateEdit = 206;
    public const int Permission_Eventmanger_SeatingArrangements_Delete = 207;

    public const int Permission_Eventmanger_RentalDurations_View = 208;
    public const int Permission_Eventmanger_RentalDurations_CreateEdit = 209;
    public const int Permission_Eventmanger_RentalDurations_Delete = 210;

    public const int Permission_Eventmanger_Venues_View = 211;
    public const int Permission_Eventmanger_Venues_CreateEdit = 212;
    public const int Permission_Eventmanger_Venues_Delete = 213;

    public const int Permission_Eventmanger_EventPackages_View = 214;
    public const int Permission_Eventmanger_EventPackages_CreateEdit = 215;
    public const int Permission_Eventmanger_EventPackages_Delete = 216;

    public const int Permission_Eventmanger_Pricelists_View = 217;
    public const int Permission_Eventmanger_Pricelists_CreateEdit = 218;
    public const int Permission_Eventmanger_Pricelists_Delete = 219;

    public const int Permission_Eventmanger_Event_View = 220;
    public const int Permission_Eventmanger_Event_CreateEdit = 221;
    public const int Permission_Eventmanger_Event_Delete = 222;
    /// <summary>
    /// Follows the events triple directly but stands alone with View only, under its own area
    /// label.
    /// </summary>
    public const int Permission_Eventmanger_EventSearch_View = 223;

    #endregion

    /// <summary>
    /// Initialised once by the static initializer and holds 23 entries in ascending id order.
    /// Entries with the same second string belong to the same area, such as the three for seating
    /// arrangements. Each CreateEdit id maps to Permission.Edit.
    /// </summary>
    public static List<IUserPermission> EventmangerPermissionsSet = new List<IUserPermission>
    {
        new UserPermission(Permission_Modules_Eventmanager_View, "Eventmanager", "Modul", Shared.Enums.Shared.Permission.View),

        new UserPermission(Permission_Eventmanger_Eventtypes_View, "Eventmanager", "Eventtypen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Eventmanger_Eventtypes_CreateEdit, "Eventmanager", "Eventtypen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Eventmanger_Eventtypes_Delete, "Eventmanager", "Eventtypen", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Eventmanger_SeatingArrangements_View, "Eventmanager", "Bestuhlungsformen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Eventmanger_SeatingArrangements_CreateEdit, "Eventmanager", "Bestuhlungsformen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Eventmanger_SeatingArrangements_Delete, "Eventmanager", "Bestuhlungsformen", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Eventmanger_RentalDurations_View, "Eventmanager", "Mietdauer der Räume", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Eventmanger_RentalDurations_CreateEdit, "Eventmanager", "Mietdauer der Räume", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Eventmanger_RentalDurations_Delete, "Eventmanager", "Mietdauer der Räume", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Eventmanger_Venues_View, "Eventmanager", "Eventräume", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Eventmanger_Venues_CreateEdit, "Eventmanager", "Eventräume", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Eventmanger_Venues_Delete, "Eventmanager", "Eventräume", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Eventmanger_EventPackages_View, "Eventmanager", "Veranstaltungspakete", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Eventmanger_EventPackages_CreateEdit, "Eventmanager", "Veranstaltungspakete", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Eventmanger_EventPackages_Delete, "Eventmanager", "Veranstaltungspakete", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Eventmanger_Pricelists_View, "Eventmanager", "Preislisten", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Eventmanger_Pricelists_CreateEdit, "Eventmanager", "Preislisten", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Eventmanger_Pricelists_Delete, "Eventmanager", "Preislisten", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Eventmanger_Event_View, "Eventmanager", "Events", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Eventmanger_Event_CreateEdit, "Eventmanager", "Events", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Eventmanger_Event_Delete, "Eventmanager", "Events", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_Eventmanger_EventSearch_View, "Eventmanager", "Event-Suche", Shared.Enums.Shared.Permission.View)
    };
}
