/*
 * Sends cash journal session requests to the cashjournal/CashJournalSessions route, adding two
 * lookups of active sessions to what the base proxy class supplies. Both lookups take their action
 * segment from nameof, so renaming either method also changes the URL it calls.
 */
using DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.CashJournalModule.Proxies;

/// <summary>
/// CashJournalSessionProxy
/// </summary>
public class CashJournalSessionProxy : DORLELIOProxyBase<CashJournalSessionDTO>, ICashJournalSessionProxy
{
    /// <summary>
    /// This is the class's own copy of the client that is also passed to the base, and the two
    /// lookups use it.
    /// </summary>
    private readonly IPMSApiClient apiClient;

    ///<inheritdoc/>
    public override string Controller { get; set; } = "cashjournal/CashJournalSessions";

    /// <summary>
    /// CashJournalSessionProxy
    /// </summary>
    /// <param name="apiClient"></param>
    public CashJournalSessionProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    /// <inheritdoc/>
    public async Task<CashJournalSessionDTO?> GetActiveSessionForUserAsync(string? cultureCode = null)
    {
        // No id is passed (null), so the path is just GetActiveSessionForUserAsync, with true in
        // the fourth argument slot. The reply is read as one session, or null.
        return await apiClient
                        .GetByIdAsync<CashJournalSessionDTO>(null, Controller, nameof(GetActiveSessionForUserAsync), true, cultureCode);
    }

    /// <inheritdoc/>
    public async Task<List<CashJournalSessionDTO>?> GetActiveSessionsAsync(string? cultureCode = null)
    {
        // This uses the same call shape as the method above, but the reply is deserialized as a
        // list of sessions.
        return await apiClient
                        .GetByIdAsync<List<CashJournalSessionDTO>>(null, Controller, nameof(GetActiveSessionsAsync), true, cultureCode);
    }
}
