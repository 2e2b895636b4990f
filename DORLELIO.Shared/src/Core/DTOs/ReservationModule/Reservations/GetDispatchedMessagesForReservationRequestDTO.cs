using System;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

/// <summary>
/// Das ist ein Request für die Abfrage der vom Gast abgeschickten Nachrichten
/// </summary>
public record GetDispatchedMessagesForReservationRequestDTO(Guid ReservationId);
