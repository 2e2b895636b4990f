using System.Collections.Generic;

using DORLELIO.Shared.Core.DTOs.MessageModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

/// <summary>
/// Das ist ein Response für die Abfrage der vom Gast abgeschickten Nachrichten
/// </summary>
public record GetDispatchedMessagesForReservationResponseDTO(IEnumerable<MessageDTO> Messages);
