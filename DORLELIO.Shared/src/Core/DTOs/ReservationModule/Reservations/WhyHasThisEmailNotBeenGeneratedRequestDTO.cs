/*
 * Declares no members; only object lies beneath this request type.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class WhyHasThisEmailNotBeenGeneratedRequestDTO
{
}
