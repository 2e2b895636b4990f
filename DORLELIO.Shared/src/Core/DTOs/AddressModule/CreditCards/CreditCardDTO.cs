using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Extensions;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards
{
	public class CreditCardDTO : EntityDTO, IId, IComparable<CreditCardDTO>, IEquatable<CreditCardDTO>, ICloneable
	{
		/// <summary>
		/// Is the alias for Credit Card that is saved in the database
		/// When you save the credit card by deault an alias is assigned to it.
		/// </summary>
		public string Alias { get; set; }

		/// <summary>
		/// Is the masked representation of a credit card
		/// i.e. when sending over the memory to our payment provider.
		/// Usage eg. 4444 **** **** 5555
		/// </summary>
		public string MaskedCard { get; set; }

		/// <summary>
		/// Is the alias of the CVV of the credit card
		/// When you save the credit card, then the CVV is automatically generated an alias to it
		/// When you do not save the card, then its ignored.
		/// </summary>
		public string AliasCVV { get; set; }

		/// <summary>
		/// Year portion of Expiry of the Credit Card i.e. 24 for Expiry till 2024
		/// </summary>
		public string ExpiryYear { get; set; }

		/// <summary>
		/// Month portion of Expiry of the Credit Card i.e. 12 for Expiry till December 2024
		/// </summary>
		public string ExpiryMonth { get; set; }

		/// <summary>
		/// The last usage of the card. Usafe can be either when card deposited into adyen or when payment is made 
		/// </summary>
		public DateTime? DateOfLastUsage { get; set; }

		/// <summary>
		/// Only used for PCI compliance. When we save a card in Adyen, we get a token back
		/// This is the representation of the card in our system Then this is used for subsequnt payments
		/// </summary>
		public string AdyenPaymentToken { get; set; }

		/// <summary>
		/// The brand of the card i.e. Visa. 
		/// </summary>
		public string Brand { get; set; }

		/// <summary>
		/// Debit, Credit or Prepaid 
		/// </summary>
		public string Type { get; set; }

		/// <summary>
		/// Business, Personal etc.
		/// </summary>
		public string Usage { get; set; }

		/// <summary>
		/// Issuing country
		/// </summary>
		public string Country { get; set; }

		/// <summary>
		/// Card Issuing Bank
		/// </summary>
		public string Issuer { get; set; }

		/// <summary>
		/// Owner of the card. Could be a company
		/// </summary>
		public string CardHolder { get; set; }

        /// <summary>
        /// This is not relevant for now will be used for after handover where we want to align the information
        /// for both the credit cards as well as the contacts.
        /// Hotel charges to company accounts
        /// </summary>
        public Guid? ContactId { get; set; }

		/// <summary>
		/// Reference to contact/compnay. Which is charged against.
		/// </summary>
		public ContactDTO Contact { get; set; }

        /// <summary>
        /// Credit Card can belong to a reservation
        /// </summary>
        public bool IsOneTimePaymentCard { get; set; }

		/// <summary>
		/// Checks if card has been charged. If this is true we need to store the TOKEN
		/// </summary>
		public bool HasCardBeenCharged => DateOfLastUsage != null;

		/// <inheritdoc/>
		public object Clone()
		{
			// Shallow copy: the clone shares the same Contact instance and keeps the same Id and
			// DeleteId, so it is equal to the original.
			return this.MemberwiseClone();
		}

        /// <summary>
        /// Implements CompareTo
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(CreditCardDTO other)
		{
			// Orders cards by Id only. A null argument throws instead of sorting first.
			return Id.CompareTo(other.Id);
		}

        /// <summary>
        /// Implements Equals
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(CreditCardDTO other)
		{
			// Equality uses Id alone, so two cards with the same Id but different details count as
			// equal.
			return other != null && other.Id == Id;
		}

        /// <summary>
        /// Implements GetHashcode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
		{
			return HashCode.Combine(base.GetHashCode(), Id);
		}

        /// <summary>
        /// EF Core ignores this property. Every new instance gets a fresh Guid, so the value
        /// differs each time a card is loaded or deserialized.
        /// </summary>
        [NotMapped]
        public Guid DeleteId { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Checks if card can be used for payments
        /// </summary>
        /// <returns></returns>
        public bool CanBeUsedForPayments()
		{
			// Without both expiry parts the card is unusable, whatever alias or token it has.
			if (ExpiryMonth.IsNullOrEmpty() || ExpiryYear.IsNullOrEmpty()) return false;

			// Despite the name, both AliasCVV and Alias must be set for the alias route to count.
			bool hasAliasForCVV = !AliasCVV.IsNullOrEmpty() && !Alias.IsNullOrEmpty();

			bool hasAnyToken = !AdyenPaymentToken.IsNullOrEmpty();

			// Once DateOfLastUsage is set, aliases alone are no longer enough and a payment token
			// is required. For example, a charged card with Alias and AliasCVV but no token
			// returns false, while the same card before any charge returns true.
			if (HasCardBeenCharged && !hasAnyToken) return false;

			return hasAliasForCVV || hasAnyToken;
		}
    }
}
