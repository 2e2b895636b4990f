/*
 * Carries the inputs of a queued job: optional reservation and invoice identifiers, hotel
 * information, a payment amount, an optional plain amount, a reason and a reference.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;

namespace DORLELIO.WebAPI.QueueModule.Shared.Models.JobParameter
{
	public class TSEParameter
	{
		public Guid? ReservationId { get; set; }

		public Guid? InvoiceId { get; set; }

		public HotelInformationDTO HotelInformation { get; set; }

		public PaymentAmountDTO PaymentAmount { get; set; }

		public decimal? Amount { get; set; }

		public string Reason { get; set; }

		public string Reference { get; set; }
	}
}
