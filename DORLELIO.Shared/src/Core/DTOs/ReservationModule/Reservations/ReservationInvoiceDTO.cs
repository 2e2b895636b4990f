/*
 * Links a reservation, and optionally one of its rooms, to an invoice. Two links are equal when
 * both ReservationId and InvoiceId match, while ordering uses InvoiceId only, so links to one
 * invoice from different reservations sort together but stay unequal. HasPayments checks the
 * attached invoice for a succeeded payment.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationInvoiceDTO : IComparable<ReservationInvoiceDTO>, IEquatable<ReservationInvoiceDTO>, ICloneable {
    public Guid InvoiceId { get; set; }

    public InvoiceDTO Invoice { get; set; }

    public Guid ReservationId { get; set; }

    public Guid? ReservationRoomId { get; set; }

    public int? Number { get; set; }

    public bool Equals(ReservationInvoiceDTO other) {
        if(other == null)
            return false;

        return this.ReservationId == other.ReservationId && this.InvoiceId == other.InvoiceId;
    }
    public int CompareTo(ReservationInvoiceDTO other) {
        return this.InvoiceId.CompareTo(other.InvoiceId);
    }
    public override bool Equals(object obj) {
        return Equals(obj as ReservationInvoiceDTO);
    }
    public override int GetHashCode() {
        return HashCode.Combine(this.ReservationId, this.InvoiceId);
    }
    public object Clone() {
        return this.MemberwiseClone();
    }

    /// <summary>
    /// Returns false when Invoice or its PaymentAmounts is null, and also when every entry has a
    /// status other than Succeeded.
    /// </summary>
    public bool HasPayments() {
        if(this.Invoice is null)
            return false;

        var paymentAmount = this.Invoice.PaymentAmounts;
        if(paymentAmount is null)
            return false;

        return paymentAmount.Any(x => x.PaymentStatus == PaymentStatus.Succeeded);
    }
}
