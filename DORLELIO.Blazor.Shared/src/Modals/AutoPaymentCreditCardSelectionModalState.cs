/*
 * Modes of the auto-payment card modal: normal, or fulfilling a booking guarantee.
 */
namespace DORLELIO.Blazor.Shared.Modals;

public enum AutoPaymentCreditCardSelectionModalState
{
  Normal,
  ToFulfillBookingGuarantee,
}
