/*
 * Carries contact records as guests for one reservation room, plus an optional signature that
 * defaults to null.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record AssignGuestsRequestDTO(
    Guid ReservationRoomId,
    IEnumerable<ContactDTO> Guests,
    string? Signature = default
);
