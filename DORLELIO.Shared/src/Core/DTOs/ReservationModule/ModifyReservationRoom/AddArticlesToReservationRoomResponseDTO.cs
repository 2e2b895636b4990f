/*
 * Wraps the reservation returned after articles are added to a room.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record AddArticlesToReservationRoomResponseDTO(ReservationDTO Reservation);
