/*
 * Holds the result of reading a key reservation: success flag, optional error text, reservation
 * times, room, URL and doors.
 */
using System;
using System.Collections.Generic;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

/// <summary>
/// Record equality compares Doors by list reference, not by contents.
/// </summary>
public record ReadKeyReservationResponseDTO(bool Success,
    string? ErrorText,
    Guid ReservationId,
    string? RoomNr,
    DateTime? ValidFrom,
    DateTime? ValidTo,
    DateTime CreatedAtUTC,
    string? Url,
    List<Door>? Doors);
