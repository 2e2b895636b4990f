using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    /// <summary>
    /// Equality and hashing go by Id alone, so two instances with the same Id count as equal even
    /// when their references differ.
    /// </summary>
    public class AdyenPaymentDetailsDTO : IId, IEquatable<AdyenPaymentDetailsDTO>, ICloneable
    {
        public Guid Id { get; set; }

        public Guid PaymentAmountId { get; set; }

        /// <summary>
        /// Nothing in this class keeps this navigation property in step with PaymentAmountId.
        /// </summary>
        public virtual PaymentAmountDTO PaymentAmount { get; set; }

        /// <summary>
        /// The merchant reference. This must be the same as merchantReference that was sent 
        /// with the paymentsAPI request, in case the notification is received in response to a payment request.
        /// </summary>
        public string AdyenReference { get; set; }

        /// <summary>
        /// The pspReference returned from the Adyen API request, in case of a payment request (authorized payment). This always matches the originalReference.
        /// </summary>
        public string PaymentPspReference { get; set; }

        /// <summary>
        /// Pspreference of payment with which this Refund can be Settled against
        /// </summary>
        public string PspReference { get; set; }

        /// <summary>
        ///  Shopper reference of the customer. This field may be present when the referenceForRegistration or recurringDetailReference field was present in the payment request.
        /// </summary>
        public string ShopperReference { get; set; }

        /// <summary>
        ///  True if notification is valid
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// The copy is shallow, so the clone refers to the same PaymentAmount instance as the
        /// original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public bool Equals(AdyenPaymentDetailsDTO other)
        {
            if (other != null)
            {
                return Id.Equals(other.Id);
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as AdyenPaymentDetailsDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
