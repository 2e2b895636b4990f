/*
 * Request carrying a reservation id and a flag for automatic invoice processing.
 */
using System;




namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ConfigureAutomaticInvoiceProcessingRequestDTO(Guid ReservationId, bool ProcessAutomatically);
