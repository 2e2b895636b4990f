/*
 * Cash journal session proxy: IEntityProxy over CashJournalSessionDTO, plus reads of the user's
 * active session and of all active sessions.
 */
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;

public interface ICashJournalSessionProxy : IEntityProxy<CashJournalSessionDTO>
{
    public Task<CashJournalSessionDTO?> GetActiveSessionForUserAsync(string? cultureCode = null);

    public Task<List<CashJournalSessionDTO>?> GetActiveSessionsAsync(string? cultureCode = null);
}
