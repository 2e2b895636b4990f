/*
 * Cash journal item proxy: IEntityProxy over CashJournalItemDTO, plus calls scoped to one session
 * id, one posting a batch of items and one reading that session's items.
 */
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;

public interface ICashJournalItemProxy : IEntityProxy<CashJournalItemDTO>
{
    /// <summary>
    /// The answer is a nullable list, unlike the read below.
    /// </summary>
    public Task<List<CashJournalItemDTO>?> PostForCashJournalSessionAsync(Guid cashJournalSessionId, IEnumerable<CashJournalItemDTO> cashJournalItemDTOs, string? cultureCode = null);

    public Task<List<CashJournalItemDTO>> GetForCashJournalSessionAsync(Guid cashJournalSessionId, string? cultureCode = null);
}
