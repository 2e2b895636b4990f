/*
 * Possible results of the auto-payment credit card selection modal.
 */
namespace DORLELIO.Blazor.Shared.Modals;

public enum AutoPaymentCreditCardSelectionModalResultType
{
  Cancel,
  CreditCardSelected,
  BookingManuallyGuaranteed,
}
