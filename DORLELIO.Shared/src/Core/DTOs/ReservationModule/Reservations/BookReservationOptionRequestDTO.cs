/*
 * Groups arrival and departure dates, adult count, child entries and one chosen option in one
 * record.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record BookReservationOptionRequestDTO(DateOnly Arrival, DateOnly Departure, int AdultsCount, IEnumerable<ReservationRoomChildLevelDTO> Children, ChosenOptionDTO Option);
