/*
 * Empty record; having no members, any two instances compare equal.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.CheckOut;

public record CheckOutResponseDTO
{
}
