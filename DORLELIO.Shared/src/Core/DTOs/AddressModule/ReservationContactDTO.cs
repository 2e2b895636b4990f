using System;

namespace DORLELIO.Shared.Core.DTOs.AddressModule
{
	/// <summary>
	/// Contains information about the relationship between Reservation and Contact of a specific ContactType
	/// </summary>
	public class ReservationContactDTO : IEquatable<ReservationContactDTO>
	{
		/// <summary>
		/// Identifier of <see cref="Reservation"/>
		/// </summary>
		public Guid ReservationId { get; set; }

		/// <summary>
		/// Identifier of <see cref="DORLELIO.Shared.Core.DomainModels.Addresses.Contacts.Contact"/>
		/// </summary>
		public Guid ContactId { get; set; }

        /// <summary>
        /// Returns equality for Hashing Equals.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ReservationContactDTO other)
		{
			// A null argument is never equal, so Equals(object) also returns false for null or for
			// any other type.
			if (other == null)
				return false;

			// Identity is the pair of ids only, so two links with the same reservation and contact
			// count as duplicates in sets and dictionaries.
			if (this.ReservationId == other.ReservationId && this.ContactId == other.ContactId)
				return true;
			else
				return false;
		}

        /// <summary>
        /// Returns equality
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
		{
			return Equals(obj as ReservationContactDTO);
		}

        /// <summary>
        /// Gets Hashcode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
		{
			// Equal pairs always give equal hashes. A pair with the two ids swapped also gets the
			// same hash, which is only a collision, not equality.
			return this.ReservationId.GetHashCode() + this.ContactId.GetHashCode();
		}
	}
}
