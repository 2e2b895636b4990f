/*
 * Empty response record that carries no data back to the caller.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    public record SetAsOptionResponseDTO();
}
