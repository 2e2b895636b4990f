/*
 * Sends cash journal requests to the cashjournal/CashJournal route. The calls added here go beyond
 * what DORLELIOProxyBase supplies: validating a session start, saving, a delete check and listing
 * the journals available to the user. Each call names its server action as a fixed path segment
 * and returns the deserialized reply unchanged.
 */
using DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.CashJournalModule.Proxies;

/// <summary>
/// CashJournalProxy
/// </summary>
public class CashJournalProxy : DORLELIOProxyBase<CashJournalDTO>, ICashJournalProxy
{
    /// <summary>
    /// This is the class's own copy of the client that is also given to the base, and the methods
    /// below use it directly.
    /// </summary>
    private readonly IPMSApiClient apiClient;

    ///<inheritdoc/>
    public override string Controller { get; set; } = "cashjournal/CashJournal";

    /// <summary>
    /// CashJournalProxy
    /// </summary>
    /// <param name="apiClient"></param>
    public CashJournalProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    /// <inheritdoc/>
    public async Task<List<string>?> ValidateStartSession(CashJournalSessionDTO session)
    {
        // Unlike SaveAsync, this call passes no culture code. The server's list of strings is
        // returned as it came, possibly null.
        return await apiClient.PostAsync<List<string>>(session, Controller, "ValidateStartSession");
    }

    ///<inheritdoc/>
    public async Task<CashJournalDTO?> SaveAsync(CashJournalDTO entityDTO, string? cultureCode = null)
    {
        // The action segment is the literal "SaveAsync", so the server route must carry that exact
        // name.
        return await apiClient.PostAsync<CashJournalDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
    }

    /// <inheritdoc/>
    public async Task<bool> CanDeleteAsync(Guid entityId)
    {
        // The first argument to GetByIdAsync is null and the id travels in the path instead, so
        // entity id e is sent as CanDeleteAsync/e and the reply is read as a bool.
        return await apiClient.GetByIdAsync<bool>(null, Controller, $"CanDeleteAsync/{entityId}");
    }

    /// <inheritdoc/>
    public async Task<List<CashJournalDTO>> GetAvailableCashJournalsForUserAsync(bool loadReferences = false, string? cultureCode = null)
    {
        // The two nulls fill positional slots ahead of loadReferences, and their meaning is fixed
        // by GetAsync's signature. If the argument order is changed, loadReferences lands in the
        // wrong parameter.
        return await apiClient.GetAsync<CashJournalDTO>(Controller, "GetAvailableCashJournalsForUser", null, null, loadReferences, cultureCode);
    }
}
