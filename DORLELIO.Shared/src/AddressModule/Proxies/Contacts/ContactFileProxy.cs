/*
 * Ties the shared proxy base for contact files to the address/ContactFiles route and adds no
 * operations of its own; it passes the API client on to DORLELIOProxyBase and also keeps it, with
 * a logger, in its own fields.
 */
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using Microsoft.Extensions.Logging;


namespace DORLELIO.Shared.AddressModule.Proxies.Contacts;

public class ContactFileProxy : DORLELIOProxyBase<ContactFileDTO>, IContactFileProxy
{
    private readonly IPMSApiClient apiClient;
    private readonly ILogger<ContactFileProxy> logger;
    public override string Controller { get; set; } = "address/ContactFiles";

    public ContactFileProxy(IPMSApiClient apiClient, ILogger<ContactFileProxy> logger) : base(apiClient)
    {
        this.apiClient = apiClient;
        this.logger = logger;
    }
}
