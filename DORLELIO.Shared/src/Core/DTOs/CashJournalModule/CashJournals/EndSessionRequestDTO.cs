/*
 * Request pairing a session to end with an ending difference reason.
 */
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public record EndSessionRequestDTO(CashJournalSessionDTO CashJournalSession, string EndingDifferenceReason);
