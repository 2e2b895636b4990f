using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
namespace DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.RoomSearch;

/// <summary>
/// Required data to retrieve the availability from the amount of nights
/// </summary>
/// <param name="RoomsCount">How many space(rooms, shelfs, weitghsStations, etc) will the client needs</param>
/// <param name="AdultsCount">How many adults will stay in the reservation</param>
/// <param name="ChildLevels">K as total amount of childrens is .Count(), V as the child category (infants, teenagers, children, etc) id</param>
/// <param name="AmountOfNights">How many nights for the client will stay in the reservation</param>
/// <param name="GetReadyForCheckIn">If false will retrieve options for C/O in the <paramref name="AmountOfNights"/></param>
public record GetAvailableOptionsFromAmountNightsRequestDTO(int RoomsCount, int AdultsCount, IEnumerable<ReservationRoomChildLevelDTO> ChildLevels, int AmountOfNights, bool GetReadyForCheckIn = false);
