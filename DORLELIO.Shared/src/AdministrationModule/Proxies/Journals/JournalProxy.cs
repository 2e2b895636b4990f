/*
 * Fetches the journal entries for one object from the "administration/Journals" controller. The
 * shared proxy base supplies the generic operations, and the one extra call sends the object id
 * with the "GetForObject" action.
 */
using DORLELIO.Shared.AdministrationModule.Interfaces.Journals;
using DORLELIO.Shared.Core.DTOs.AdministrationModule.Journals;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.Journals;

public class JournalProxy : DORLELIOProxyBase<JournalDTO>, IJournalProxy
{
    /// <summary>
    /// This is the same client instance that is handed to the base constructor.
    /// </summary>
    private readonly IPMSApiClient apiClient;

    public override string Controller { get; set; } = "administration/Journals";

    public JournalProxy(IPMSApiClient apiClient)
        : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    public async Task<List<JournalDTO>> GetForObjectIdAsync(Guid objectId)
        => await apiClient.GetByIdAsync<List<JournalDTO>>(objectId, Controller, "GetForObject", true, null);
}
