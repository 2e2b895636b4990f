/*
 * Pairs a reservation room id with a ReservationRoomStatus value; unlike the transition request,
 * it carries no reservation id.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record MediateReservationRoomStatusModificationRequestDTO(Guid ReservationRoomId, ReservationRoomStatus ReservationRoomStatus);
