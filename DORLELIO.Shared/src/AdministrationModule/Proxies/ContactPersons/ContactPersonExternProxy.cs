using DORLELIO.Shared.AdministrationModule.Interfaces.ContactPersons;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ContactPersons;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ContactPersons;

/// <summary>
/// Proxy class for API Calls for contact Persons.
/// </summary>
public class ContactPersonExternProxy : DORLELIOProxyBase<ContactPersonExternDTO>, IContactPersonExternProxy
{
    private readonly IPMSApiClient apiClient;
    public override string Controller { get; set; } = "administration/ContactPersonExterns";

    /// <summary>
    /// Constructor for class ContactPersonExternProxy.
    /// </summary>
    /// <param name="apiClient"></param>
    public ContactPersonExternProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    /// <summary>
    /// Adds Contactpersons to User.
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="contactPersonExterns"></param>
    /// <param name="cultureCode"></param>
    /// <returns></returns>
    public async Task<List<ContactPersonExternDTO>> PostForUserAsync(Guid userId, List<Guid> contactPersonExterns, string? cultureCode = null)
    {
        // The contact person ids go in the request body and the user id in the route. cultureCode
        // is accepted but not forwarded to this call.
        return await apiClient.PostForAsync<ContactPersonExternDTO>(contactPersonExterns, Controller, $"user/{userId}");
    }

    /// <summary>
    /// Gets the Contactpersons of the given User.
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="cultureCode"></param>
    /// <returns></returns>
    public async Task<List<ContactPersonExternDTO>> GetForUserAsync(Guid userId, string? cultureCode = null)
    {
        // Unlike the post, this call forwards cultureCode.
        return await apiClient.GetForAsync<ContactPersonExternDTO>(Controller, $"user/{userId}", cultureCode);
    }
}
