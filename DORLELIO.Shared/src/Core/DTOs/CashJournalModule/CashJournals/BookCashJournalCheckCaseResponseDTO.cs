/*
 * Empty positional record returned for a check-case booking; it carries no data.
 */
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public record BookCashJournalCheckCaseResponseDTO();
