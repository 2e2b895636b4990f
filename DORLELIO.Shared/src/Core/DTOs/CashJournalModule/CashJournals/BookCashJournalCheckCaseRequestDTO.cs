/*
 * Request naming a cash journal session, an amount and a difference reason.
 */
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public record BookCashJournalCheckCaseRequestDTO(Guid CashJournalSessionId, decimal Amount, string DifferenceBookingReason);
