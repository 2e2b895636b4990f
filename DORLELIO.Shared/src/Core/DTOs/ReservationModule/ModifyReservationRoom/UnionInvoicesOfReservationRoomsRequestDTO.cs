/*
 * Request listing the ids of the reservation rooms whose invoices are to be united.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class UnionInvoicesOfReservationRoomsRequestDTO
    {
        public List<Guid> ReservationRoomIds { get; set; }
    }
}
