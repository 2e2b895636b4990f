/*
 * Declares the finance permission ids and registers each as a UserPermission in a static list.
 * Four areas take View, CreateEdit and Delete triples from 24 to 35. Two further view-only ids,
 * 233 and 234, sit far above that block. The list holds 14 entries, one per constant.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;
public class FinancesPermissions
{
    #region  > > > > > > > Finanzen
    /// <summary>
    /// Cash journal takes 24–26, invoices 27–29, payments 30–32 and daily statement 33–35, so each
    /// area starts at 24 + 3k for its position k.
    /// </summary>
    public const int Permission_Finances_CashJournal_View = 24;
    public const int Permission_Finances_CashJournal_CreateEdit = 25;
    public const int Permission_Finances_CashJournal_Delete = 26;

    public const int Permission_Finances_Invoice_View = 27;
    public const int Permission_Finances_Invoice_CreateEdit = 28;
    public const int Permission_Finances_Invoice_Delete = 29;

    public const int Permission_Finances_Payments_View = 30;
    public const int Permission_Finances_Payments_CreateEdit = 31;
    public const int Permission_Finances_Payments_Delete = 32;

    public const int Permission_Finances_DailyStatement_View = 33;
    public const int Permission_Finances_DailyStatement_CreateEdit = 34;
    public const int Permission_Finances_DailyStatement_Delete = 35;

    /// <summary>
    /// Only a View id exists for this area and the next one, and both lie outside the 24–35 block.
    /// A range test over 24–35 alone would not cover them.
    /// </summary>
    public const int Permission_Finances_GalbeLixPay_View = 233;

    public const int Permission_Finances_Debitor_View = 234;

    /// <summary>
    /// Entry order is not id order: 234 and 233 come first, then 24 through 35 in ascending order.
    /// Anything reading the list in sequence sees the two view-only entries before the triples.
    /// </summary>
    public static List<IUserPermission> FinancesPermissionSet = new List<IUserPermission>
    {
        new UserPermission(Permission_Finances_Debitor_View, "Finanzen", "Debitor", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Finances_GalbeLixPay_View, "Finanzen", "GalbeLix Pay", Shared.Enums.Shared.Permission.View),
        // Finanzen
        new UserPermission(Permission_Finances_CashJournal_View, "Finanzen", "Kassenbuch", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Finances_CashJournal_CreateEdit, "Finanzen", "Kassenbuch", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Finances_CashJournal_Delete, "Finanzen", "Kassenbuch", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_Finances_Invoice_View, "Finanzen", "Rechnungen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Finances_Invoice_CreateEdit, "Finanzen", "Rechnungen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Finances_Invoice_Delete, "Finanzen", "Rechnungen", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_Finances_Payments_View, "Finanzen", "Zahlungen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Finances_Payments_CreateEdit, "Finanzen", "Zahlungen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Finances_Payments_Delete, "Finanzen", "Zahlungen", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_Finances_DailyStatement_View, "Finanzen", "Tagesabschluss", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_Finances_DailyStatement_CreateEdit, "Finanzen", "Tagesabschluss", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_Finances_DailyStatement_Delete, "Finanzen", "Tagesabschluss", Shared.Enums.Shared.Permission.Delete)
    };
    #endregion
}
