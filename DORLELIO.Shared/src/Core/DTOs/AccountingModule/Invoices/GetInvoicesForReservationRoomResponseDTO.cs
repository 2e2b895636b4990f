/*
 * Response wrapping the list of invoices found for a reservation room.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public record GetInvoicesForReservationRoomResponseDTO(List<InvoiceDTO> Invoices);
