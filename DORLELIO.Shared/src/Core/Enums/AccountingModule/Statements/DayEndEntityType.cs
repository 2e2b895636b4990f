/*
 * Entity kinds for day-end processing. Only None is numbered, so Reservation to Invoice take 1 to
 * 4 in declaration order.
 */
namespace DORLELIO.Shared.Core.Enums.AccountingModule.Statements
{
    public enum DayEndEntityType
    {
        None = 0,
        Reservation,
        ReservationRoom,
        Room,
        Invoice
    }
}
