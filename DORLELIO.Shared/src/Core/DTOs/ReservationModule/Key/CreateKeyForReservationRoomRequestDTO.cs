/*
 * Request carrying a reservation room's stay dates and the invoice items used when creating its
 * keys.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Key;

/// <summary>
/// Callers may omit CountOfKeys and Join, which then default to 1 and false.
/// </summary>
public record CreateKeyForReservationRoomRequestDTO(
  Guid ReservationRoomId,
  Guid RoomId,
  DateOnly ArrivalDate,
  DateOnly DepartureDate,
  TimeSpan? DepartureTime,
  Guid? EncoderId,
  IEnumerable<InvoiceItemDTO> InvoiceItems,
  int CountOfKeys = 1,
  bool Join = false
);
