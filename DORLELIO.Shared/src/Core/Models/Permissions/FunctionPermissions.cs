/*
 * Defines permission ids for individual operations on reservations and invoices and registers each
 * as a UserPermission under one group label. Five operations each get a View, CreateEdit and
 * Delete id. The static list records them in the same order with Permission.View, Edit and Delete,
 * 15 entries in all.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;
public class FunctionPermissions
{
    #region  > > > > > > > Funktionen
    /// <summary>
    /// Cancelling reservations takes 180–182, creating reservations 183–185, changing reservations
    /// 186–188 and creating invoices 189–191, all consecutive.
    /// </summary>
    public const int Permission_Function_Storno_Of_Reservations_View = 180;
    public const int Permission_Function_Storno_Of_Reservations_CreateEdit = 181;
    public const int Permission_Function_Storno_Of_Reservations_Delete = 182;

    public const int Permission_Function_Creation_Of_Reservation_View = 183;
    public const int Permission_Function_Creation_Of_Reservation_CreateEdit = 184;
    public const int Permission_Function_Creation_Of_Reservation_Delete = 185;

    public const int Permission_Function_Change_Of_Reservations_View = 186;
    public const int Permission_Function_Change_Of_Reservations_CreateEdit = 187;
    public const int Permission_Function_Change_Of_Reservations_Delete = 188;

    public const int Permission_Function_Create_Invoice_View = 189;
    public const int Permission_Function_Create_Invoice_CreateEdit = 190;
    public const int Permission_Function_Create_Invoice_Delete = 191;

    /// <summary>
    /// Invoice cancellation skips 192–194, which FrontOfficePermissions uses for contact fields,
    /// and continues at 195–197.
    /// </summary>
    public const int Permission_Function_Storno_Invoice_View = 195;
    public const int Permission_Function_Storno_Invoice_CreateEdit = 196;
    public const int Permission_Function_Storno_Invoice_Delete = 197;

    /// <summary>
    /// Built once when the class is first used. Each operation contributes three entries that share
    /// one area label, so the label alone does not identify an entry. The id or the Permission kind
    /// tells the three apart, and a CreateEdit id is registered as Permission.Edit.
    /// </summary>
    public static List<IUserPermission> FunctionPermissionsSet = new List<IUserPermission>
    {
        new UserPermission(Permission_Function_Storno_Of_Reservations_View, "Funktionen", "Stornierung von Reservierungen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Function_Storno_Of_Reservations_CreateEdit, "Funktionen", "Stornierung von Reservierungen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Function_Storno_Of_Reservations_Delete, "Funktionen", "Stornierung von Reservierungen", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Function_Creation_Of_Reservation_View, "Funktionen", "Anlegen von Reservierungen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Function_Creation_Of_Reservation_CreateEdit, "Funktionen", "Anlegen von Reservierungen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Function_Creation_Of_Reservation_Delete, "Funktionen", "Anlegen von Reservierungen", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Function_Change_Of_Reservations_View, "Funktionen", "Ändern von Reservierungen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Function_Change_Of_Reservations_CreateEdit, "Funktionen", "Ändern von Reservierungen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Function_Change_Of_Reservations_Delete, "Funktionen", "Ändern von Reservierungen", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Function_Create_Invoice_View, "Funktionen", "Rechnungen erstellen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Function_Create_Invoice_CreateEdit, "Funktionen", "Rechnungen erstellen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Function_Create_Invoice_Delete, "Funktionen", "Rechnungen erstellen", Shared.Enums.Shared.Permission.Delete),

        new UserPermission(Permission_Function_Storno_Invoice_View, "Funktionen", "Rechnungen stornieren", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Function_Storno_Invoice_CreateEdit, "Funktionen", "Rechnungen stornieren", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Function_Storno_Invoice_Delete, "Funktionen", "Rechnungen stornieren", Shared.Enums.Shared.Permission.Delete),
    };
    #endregion
}
