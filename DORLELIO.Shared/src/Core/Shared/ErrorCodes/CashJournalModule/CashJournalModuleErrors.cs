/*
 * Error codes for the cash journal module, numbered from 9001 upward. Each code carries a German
 * Description attribute.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Shared.ErrorCodes.CashJournalModule;

public enum CashJournalModuleErrors
{
    [Description("Kassenbucheintrag konnte nicht gefunden werden")]
    CashJournalItemNotFound = 9001,

    [Description("Kassenbuchbeleg konnte nicht gefunden werden")]
    CashJournalItemDocumentNotFound = 9002,

    [Description("Kassenbuchbeleg (Inhalt) konnte nicht geladen werden")]
    CashJournalItemDocumentContentCouldNotBeLoaded = 9003,
}
