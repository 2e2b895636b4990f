using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
namespace DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.Reservations;

/// <summary>
/// Required data to Book a Reservation
/// </summary>
/// <param name="AmountDays">For logic consistency is needed to provide the amount of days for setting up the AstaRoomsNights: <see cref="DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations.AstaReservationInformationBlockDTO.AstaRoomsNights"/></param>
/// <param name="AdultsCount">Amount of adults in the reservation</param>
/// <param name="Children">Children assigned to the Reservation</param>
/// <param name="Option">Information about the room must be retrived from an options call to the database availability</param>
public record BookReservationOptionFromAmountNightsRequestDTO(int AmountDays, int AdultsCount, IEnumerable<ReservationRoomChildLevelDTO> Children, ChosenOptionDTO Option);
