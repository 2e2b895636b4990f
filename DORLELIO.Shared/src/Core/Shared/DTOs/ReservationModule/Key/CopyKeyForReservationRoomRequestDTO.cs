using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

namespace DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.Key;

/// <summary>
/// Represents a request to copy keys for reservation rooms.
/// </summary>
/// <param name="ReservationRoomId">The id of the reservation room to copy.</param>
/// <param name="RoomId">The id of the room to which the reservation room were move.</param>
/// <param name="ArrivalDate">The arrival date to check in.</param>
/// <param name="DepartureDate">The departure date to check out.</param>
/// <param name="DepartureTime">The departure time to check out.</param>
/// <param name="EncoderId">
/// The identifier of the specific encoder responsible for encoding the key.
/// If specified, only this encoder will be used to encode the key;
/// if not provided, a suitable encoder will be automatically selected.
/// </param>
/// <param name="InvoiceItems">Only whit anulled accesses item.</param>
/// <param name="CountOfKeys">
/// The count of keys to copy.
/// Keys par access.
/// </param>
public record CopyKeyForReservationRoomRequestDTO(
    Guid ReservationRoomId,
    Guid RoomId,
    DateOnly ArrivalDate,
    DateOnly DepartureDate,
    TimeSpan? DepartureTime,
    Guid? EncoderId,
    IEnumerable<InvoiceItemDTO> InvoiceItems,
    int CountOfKeys = 1,
    bool Join = false);
