/*
 * Carries a reservation room Id, the invoice items to add and delete, and one service date.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ChangeInvoiceItemsRequestDTO
	(
	Guid ReservationRoomId,
	List<InvoiceItemDTO> Add,
	List<InvoiceItemDTO> Delete, // by id
	DateOnly ServiceDate
);
