/*
 * Contract for saving a card from a Datatrans transaction id and expiry date, returning the
 * resulting CreditCardDTO.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Datatrans {
    public interface IDatatransProxy {
        public Task<CreditCardDTO> TokenizedCreditCard(string transactionId, DateTime cardExpirationDate, string? cultureCode = null);

    }
}
