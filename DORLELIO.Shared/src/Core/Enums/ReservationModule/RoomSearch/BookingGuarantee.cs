/*
 * Four payment kinds that can guarantee a booking, numbered 0 to 3.
 */
namespace DORLELIO.Shared.Core.Enums.ReservationModule.RoomSearch
{
    public enum BookingGuarantee
    {
        CashPayment = 0,
        CreditCard = 1,
        ECCard = 2,
        BankTransfer = 3
    }
}
