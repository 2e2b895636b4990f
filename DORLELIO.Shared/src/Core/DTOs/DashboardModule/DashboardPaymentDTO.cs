/*
 * Describes one payment shown on the dashboard: amount, method, recipient, and optional
 * reservation, invoice and reservation-number links. Equality, hashing and ordering use only Id,
 * so two payments with the same amount and recipient but different Ids are distinct.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class DashboardPaymentDTO : EntityDTO, IEquatable<DashboardPaymentDTO>, IComparable<DashboardPaymentDTO>, IId
{
    public Guid? ReservationId { get; set; }
    public Guid? InvoiceId { get; set; }
    public int? ReservationNumber { get; set; }
    public decimal Amount { get; set; }
    public string PaymentMethod { get; set; }
    public string Recipient { get; set; }

    #region IEquatable & IComparable implementation

    public bool Equals(DashboardPaymentDTO other)
    {
        if (other is null)
        {
            return false;
        }
        // Because only Id is compared, an edited copy with the same Id still equals the original,
        // and collections treat the two as one.
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as DashboardPaymentDTO);
    }

    public int CompareTo(DashboardPaymentDTO other)
    {
        return Id.CompareTo(other.Id);
    }
    #endregion
}
