/*
 * Returns the reservation number and status together with a list of per-room status records, named
 * as the room statuses after the change.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record AssignOrdererResponseDTO(
    int ReservationNumber,
    ReservationStatus ReservationStatus,
    List<CurrentReservationRoomStatusResponseDTO> ReservationRoomStatusesAfterChange);
