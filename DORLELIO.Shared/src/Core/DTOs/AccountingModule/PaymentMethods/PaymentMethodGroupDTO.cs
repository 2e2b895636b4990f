/*
 * Holds a payment method group's localized name. Equality and hashing use only Id, while CompareTo
 * orders by Name, so groups with the same name compare as 0 yet stay unequal.
 */
using System;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods
{
    public class PaymentMethodGroupDTO : EntityDTO, IEquatable<PaymentMethodGroupDTO>, IComparable<PaymentMethodGroupDTO>, IId
    {
        [Localize("NameId")]
        public string Name { get; set; }

        public bool Equals(PaymentMethodGroupDTO other)
        {
            if (other == null) { return false; }

            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PaymentMethodGroupDTO);
        }

        /// <summary>
        /// string.CompareTo compares culture-sensitively, so order can vary with the current
        /// culture.
        /// </summary>
        public int CompareTo(PaymentMethodGroupDTO other)
        {
            return Name.CompareTo(other.Name);
        }
    }
}
