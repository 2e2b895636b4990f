/*
 * Sends cash journal item requests to the cashjournal/CashJournalItems route. It adds two
 * session-bound calls to what the DORLELIOProxyBase class supplies. Both calls build the path
 * items/{sessionId} and hand it, with the Controller route and an optional culture code, to the
 * same API client that the base constructor receives.
 */
using DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.CashJournalModule.Proxies;

/// <summary>
/// CashJournalItemProxy
/// </summary>
public class CashJournalItemProxy : DORLELIOProxyBase<CashJournalItemDTO>, ICashJournalItemProxy
{
    /// <summary>
    /// This is the class's own reference to the client that is also passed to the base, and the
    /// session-bound methods below use it.
    /// </summary>
    private readonly IPMSApiClient apiClient;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "cashjournal/CashJournalItems";

    /// <summary>
    /// CashJournalItemProxy
    /// </summary>
    /// <param name="apiClient"></param>
    public CashJournalItemProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    /// <inheritdoc/>
    public async Task<List<CashJournalItemDTO>?> PostForCashJournalSessionAsync(Guid cashJournalSessionId, IEnumerable<CashJournalItemDTO> cashJournalItemDTOs, string? cultureCode = null)
    {
        // All items go in one POST. For example, session id g becomes the path items/g under the
        // Controller route. The reply is read as a list, and the nullable return type means a
        // caller must handle null.
        return await apiClient
                        .PostAsync<List<CashJournalItemDTO>>(cashJournalItemDTOs, Controller, $"items/{cashJournalSessionId}", cultureCode);
    }

    /// <inheritdoc/>
    public async Task<List<CashJournalItemDTO>> GetForCashJournalSessionAsync(Guid cashJournalSessionId, string? cultureCode = null)
    {
        // This uses the same items/{sessionId} path as the POST, but it is a GET and its return
        // type is not nullable.
        return await apiClient
                        .GetForAsync<CashJournalItemDTO>(Controller, $"items/{cashJournalSessionId}", cultureCode);
    }
}
