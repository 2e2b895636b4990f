/*
 * Asks to set a reservation room as option; OptionDate may be null.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    public record SetAsOptionRequestDTO(Guid ReservationRoomId, DateOnly? OptionDate);
}
