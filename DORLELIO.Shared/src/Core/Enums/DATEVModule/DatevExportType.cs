/*
 * Flags for which export kinds to produce; values are powers of two and combine.
 */
namespace DORLELIO.Shared.Core.Enums.DATEVModule;

[Flags]
public enum DatevExportType
{
    Extf_EntryBatch_Invoice = 1,
    InvoiceDocument = 2,
    Extf_CustomerVendor = 4,
    Extf_EntryBatch_CashJournal = 8,
    CashJournalDocument = 16,
}
