/*
 * Defines the finance settings permission ids 117 to 122 and registers them as six UserPermission
 * entries under one group label.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;
public class FinanceSettingsPermissions
{
    #region  > > > > > > > Finanzeinstellungen

    /// <summary>
    /// There are two areas: daily statement settings at 117–119 and cash journals at 120–122, each
    /// in View, CreateEdit, Delete order. The list below repeats that order and maps CreateEdit to
    /// Permission.Edit.
    /// </summary>
    public const int Permission_FinanceSettings_DailyStatementSettings_View = 117;
    public const int Permission_FinanceSettings_DailyStatementSettings_CreateEdit = 118;
    public const int Permission_FinanceSettings_DailyStatementSettings_Delete = 119;

    public const int Permission_FinanceSettings_CashJournals_View = 120;
    public const int Permission_FinanceSettings_CashJournals_CreateEdit = 121;
    public const int Permission_FinanceSettings_CashJournals_Delete = 122;

    public static List<IUserPermission> FinanceSettingsPermissionSet = new List<IUserPermission>
    {
        new UserPermission(Permission_FinanceSettings_DailyStatementSettings_View, "Finanzeinstellungen", "Tagesabschlusseinstellungen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FinanceSettings_DailyStatementSettings_CreateEdit, "Finanzeinstellungen", "Tagesabschlusseinstellungen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FinanceSettings_DailyStatementSettings_Delete, "Finanzeinstellungen", "Tagesabschlusseinstellungen", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_FinanceSettings_CashJournals_View, "Finanzeinstellungen", "Kassenbücher", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_FinanceSettings_CashJournals_CreateEdit, "Finanzeinstellungen", "Kassenbücher", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_FinanceSettings_CashJournals_Delete, "Finanzeinstellungen", "Kassenbücher", Shared.Enums.Shared.Permission.Delete),
    };
    #endregion
}
