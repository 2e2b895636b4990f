/*
 * Immutable positional record pairing a selection outcome type with its credit card DTO.
 */
using DORLELIO.Shared.Core.DTOs;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;

namespace DORLELIO.Blazor.Shared.Modals;
public record AutoPaymentCreditCardSelectionModalResult(AutoPaymentCreditCardSelectionModalResultType Type, CreditCardDTO CreditCard);
