/*
 * Request with a reservation id, an automatic-payment flag and an optional, nullable card id.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ConfigureAutomaticPaymentRequestDTO(Guid ReservationId, bool PayAutomatically, Guid? CreditCardForAutomaticChargesId);
