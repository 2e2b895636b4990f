/*
 * Declares the permission ids for the interface settings and registers them as twelve
 * UserPermission entries under one group label. Key provider and accounting settings take 174–179,
 * while registration and cash desk settings take 227–232. Each area has a View, CreateEdit and
 * Delete id.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;
public class InterfacePermissions
{
    #region  > > > > > > > Interfaces

    /// <summary>
    /// Key provider settings take 174–176 and accounting settings take 177–179, in the usual View,
    /// CreateEdit, Delete order.
    /// </summary>
    public const int Permission_Interface_KeyProviderSettings_View = 174;
    public const int Permission_Interface_KeyProviderSettings_CreateEdit = 175;
    public const int Permission_Interface_KeyProviderSettings_Delete = 176;

    public const int Permission_Interface_AccountingSettings_View = 177;
    public const int Permission_Interface_AccountingSettings_CreateEdit = 178;
    public const int Permission_Interface_AccountingSettings_Delete = 179;

    /// <summary>
    /// Registration settings (227–229) and cash desk settings (230–232) form a second block,
    /// separate from 174–179.
    /// </summary>
    public const int Permission_Interface_RegistrationSettings_View = 227;
    public const int Permission_Interface_RegistrationSettings_CreateEdit = 228;
    public const int Permission_Interface_RegistrationSettings_Delete = 229;

    public const int Permission_Interface_CashDeskSettings_View = 230;
    public const int Permission_Interface_CashDeskSettings_CreateEdit = 231;
    public const int Permission_Interface_CashDeskSettings_Delete = 232;
    /// <summary>
    /// Entries are not in id order. Cash desk (232, 231, 230) and registration (229, 228, 227) come
    /// first, with Delete before View. Key provider and accounting follow in ascending order. Each
    /// CreateEdit id maps to Permission.Edit.
    /// </summary>
    public static List<IUserPermission> InterfacePermissionSet = new List<IUserPermission>
    {
        new UserPermission(Permission_Interface_CashDeskSettings_Delete, "Interfaces", "Kassensysteme", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_Interface_CashDeskSettings_CreateEdit, "Interfaces", "Kassensysteme", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Interface_CashDeskSettings_View, "Interfaces", "Kassensysteme", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Interface_RegistrationSettings_Delete, "Interfaces", "Meldewesen", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_Interface_RegistrationSettings_CreateEdit, "Interfaces", "Meldewesen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Interface_RegistrationSettings_View, "Interfaces", "Meldewesen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Interface_KeyProviderSettings_View, "Interfaces", "Schließanlage", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Interface_KeyProviderSettings_CreateEdit, "Interfaces", "Schließanlage", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Interface_KeyProviderSettings_Delete, "Interfaces", "Schließanlage", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_Interface_AccountingSettings_View, "Interfaces", "Buchhaltung", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Interface_AccountingSettings_CreateEdit, "Interfaces", "Buchhaltung", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Interface_AccountingSettings_Delete, "Interfaces", "Buchhaltung", Shared.Enums.Shared.Permission.Delete)
    };
}
#endregion
