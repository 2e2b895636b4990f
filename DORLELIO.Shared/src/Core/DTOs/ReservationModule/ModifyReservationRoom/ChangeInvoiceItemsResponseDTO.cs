/*
 * Holds a single ReservationDTO, so the response carries the whole reservation.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ChangeInvoiceItemsResponseDTO
	(ReservationDTO Reservation
	);
