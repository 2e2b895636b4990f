/*
 * Reads salutation lists from the "masterdata/ClientSalutations" controller through the injected
 * API client, passing paging, reference loading and culture options through unchanged.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Salutations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Salutations;

/// <summary>
/// Read-only salutation proxy that does not derive from DORLELIOProxyBase.
/// </summary>
public class ClientSalutationProxy : IClientSalutationProxy
{
    private readonly IPMSApiClient apiClient;

    /// <summary>
    /// Settable, so a caller can point an instance at another controller path before calling
    /// GetAsync.
    /// </summary>
    public string Controller { get; set; } = "masterdata/ClientSalutations";

    public ClientSalutationProxy(IPMSApiClient apiClient)
    {
        this.apiClient = apiClient;
    }

    public async Task<List<SalutationDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        // Null goes in as the action segment, so the request targets the controller path itself.
        return await apiClient.GetAsync<SalutationDTO>(Controller, null, skip, take, loadReferences, cultureCode);
    }
}
