/*
 * Holds an invoice number as a prefix, a running counter and a combined string. Ordering and
 * equality use only the entity Id, so equal text with different Ids is not equal.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
	public class InvoiceNumberDTO : EntityDTO, IComparable<InvoiceNumberDTO>, IEquatable<InvoiceNumberDTO>
	{
		public string? Prefix { get; set; }
		public int ContinuousNumerating { get; set; }
		public string CompoundNumber { get; set; }
		public DateTime CreatedAt { get; set; }

		public int CompareTo(InvoiceNumberDTO? other)
		{
			return Id.CompareTo(other.Id);
		}

		public bool Equals(InvoiceNumberDTO? other)
		{
			if (other == null)
			{
				return false;
			}

			return Id == other.Id;
		}
	}
}
