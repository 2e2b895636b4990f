/*
 * Holds one nullable room status, so a reply may carry no status at all.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record BookResponseDTO(ReservationRoomStatus? ReservationRoomStatus);
