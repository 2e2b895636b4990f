/*
 * Progress steps of an export run, with explicit values in bands: 0–8 setup and authorization, 10s
 * loading, 20s export data and invoice documents, 30s cash-journal documents, 40s Extf files,
 * ending at 99.
 */
namespace DORLELIO.Shared.Core.Enums.DATEVModule;

public enum DatevEntryBatchProgressStep
{
    Started = 0,

    ClientInfo_loading = 1,

    DatevActivatedChecking = 2,
    DatevInactive = 3,
    DatevActivated = 4,

    TokenMissing = 5,
    TokenExpired = 6,
    TokenRefreshing = 7,

    DatevAuthorization_checking = 8,

    Invoice_loading = 10,
    CashJournal_loading = 11,
    CashJournalFiles_loading = 12,

    ExportData_creating = 20,
    InvoiceDocument_downloading = 21,
    InvoiceDocument_converting = 22,
    InvoiceDocument_sending = 23,


    CashJournalDocument_downloading = 31,
    CashJournalDocument_converting = 32,
    CashJournalDocument_sending = 33,

    Extf_creating = 40,
    Extf_saving = 41,
    Extf_sending = 42,

    /// <summary>
    /// At 99, completed is numerically above every other step; new steps can fill the gaps of their
    /// band.
    /// </summary>
    completed = 99,
}
