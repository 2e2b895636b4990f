/*
 * Describes a payment method template with a required localized name, an image URL and a payment
 * type. Equality and hashing go by Id alone, and ordering goes by Name.
 */
using DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods
{
    public class PaymentMethodTemplateDTO : IEquatable<PaymentMethodTemplateDTO>, IComparable<PaymentMethodTemplateDTO>, IId, ICloneable
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Defaults to an empty string, so a new template fails the Required check until a name is
        /// set.
        /// </summary>
        [Localize("NameId")]
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Name { get; set; } = "";
        public string ImageUrl { get; set; }
        public PaymentType PaymentType { get; set; }

        public bool Equals(PaymentMethodTemplateDTO other)
        {
            if (other == null) { return false; }

            return Id.Equals(other.Id);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as PaymentMethodTemplateDTO);
        }
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        public int CompareTo(PaymentMethodTemplateDTO other)
        {
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Shallow copy, and since the members are a Guid, strings and an enum, the clone shares
        /// nothing mutable.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
