/*
 * Immutable request record pairing a reservation id with an automatic-sending on/off flag.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ConfigureAutomaticDocumentsRequestDTO(Guid ReservationId, bool SendAutomatically);
