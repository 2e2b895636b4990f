/*
 * Cash journal proxy: IEntityProxy over CashJournalDTO, plus a session start check that returns a
 * nullable list of strings, a save that may return null, a delete check by id, and the journals
 * available to the user.
 */
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;

public interface ICashJournalProxy : IEntityProxy<CashJournalDTO>
{
    public Task<List<string>?> ValidateStartSession(CashJournalSessionDTO session);

    public Task<CashJournalDTO?> SaveAsync(CashJournalDTO entityDTO, string? cultureCode = null);

    public Task<bool> CanDeleteAsync(Guid entityId);

    public Task<List<CashJournalDTO>> GetAvailableCashJournalsForUserAsync(bool loadReferences = false, string? cultureCode = null);
}
