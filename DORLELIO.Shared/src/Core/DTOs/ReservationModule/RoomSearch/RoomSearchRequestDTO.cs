namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

/// <summary>
/// One room search request held in the shopping cart (and on the clipboard) until it is booked.
/// Its callers here only pass it along.
/// </summary>
public class RoomSearchRequestDTO
{
}
