/*
 * Extends the shared proxy base for credit cards on the address/CreditCard route with a single
 * read of the cards that belong to one contact.
 */
using DORLELIO.Shared.AddressModule.Interfaces.CreditCards;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AddressModule.Proxies.CreditCards;

public class CreditCardProxy : DORLELIOProxyBase<CreditCardDTO>, ICreditCardProxy
{
    private readonly IPMSApiClient client;
    public override string Controller { get; set; } = "address/CreditCard";

    public CreditCardProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<List<CreditCardDTO>> GetForContactAsync(Guid contactId, string? cultureCode = null)
    {
        // Sends the contact id as a path segment after GetForContact, so the action is
        // GetForContact/ followed by the hyphenated Guid.
        return await client.GetForAsync<CreditCardDTO>(Controller, $"GetForContact/{contactId}", cultureCode);
    }
}
