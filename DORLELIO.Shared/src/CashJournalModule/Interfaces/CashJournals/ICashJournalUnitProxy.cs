/*
 * Cash journal operations outside the entity proxy pattern: starting and ending a session, posting
 * one item, booking a check case and fetching an item document.
 */
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;

public interface ICashJournalUnitProxy
{
    /// <summary>
    /// Same answer type as ICashJournalProxy.ValidateStartSession, a nullable list of strings.
    /// </summary>
    public Task<List<string>?> StartSession(StartSessionRequestDTO request);

    public Task<bool> EndSession(EndSessionRequestDTO request);

    public Task<bool> PostCashJournalItemForCashJournal(CashJournalItemDTO cashJournalItem);

    /// <summary>
    /// This call and the document fetch wrap their answers in DORLELIOResult.
    /// </summary>
    public Task<DORLELIOResult<BookCashJournalCheckCaseResponseDTO>> BookCashJournalCheckCase(BookCashJournalCheckCaseRequestDTO request);

    public Task<DORLELIOResult<GetCashJournalItemDocumentResponseDTO>> GetCashJournalItemDocument(GetCashJournalItemDocumentRequestDTO request);
}
