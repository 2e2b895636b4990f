/*
 * DATEV client settings for accounting numbers: their length, the numbers for invoices and the
 * cash journal, an optional fixed debtor number, and a debtor number range.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.DatevAuth;

public class ClientInfoDTO : EntityDTO
{
    public int AccountingNumberLength { get; set; }
    public int AccountingNumberInvoices { get; set; }
    public int AccountingNumberCashJournal { get; set; }
    public bool AccountingNumberDebtorFixed { get; set; }
    public string AccountingNumberDebtor { get; set; }
    public int AccountingNumberDebtorsRangeStart { get; set; }
    public int AccountingNumberDebtorsRangeEnd { get; set; }
}
