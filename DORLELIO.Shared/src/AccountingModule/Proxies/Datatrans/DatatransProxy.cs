/*
 * Client for saving a tokenized card from a Datatrans transaction, with routes under
 * accounting/Datatrans.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Datatrans;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Datatrans {
    public class DatatransProxy : IDatatransProxy {
        private readonly IPMSApiClient client;
        public string Controller { get; set; } = "accounting/Datatrans";

        public DatatransProxy(IPMSApiClient client) {
            this.client = client;
        }

        public async Task<CreditCardDTO> TokenizedCreditCard(string transactionId, DateTime cardExpirationDate, string? cultureCode = null) {
            // The expiry date is the request body and the transaction id is placed in the path as
            // given; for example, id abc becomes SaveTokenizedCard/abc.
            return await client.PostAsync<CreditCardDTO>(cardExpirationDate, Controller, $"SaveTokenizedCard/{transactionId}",cultureCode:cultureCode);
        }

    }
}
