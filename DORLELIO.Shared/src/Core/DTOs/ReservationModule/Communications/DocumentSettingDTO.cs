using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Reflection; using DORLELIO.Shared.Core.Interfaces; using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Communications
{
    /// <summary>
    /// Identity is the Id alone: Equals and GetHashCode ignore Name and Value, while sorting goes
    /// by Name.
    /// </summary>
    public class DocumentSettingDTO : IEquatable<DocumentSettingDTO>, IComparable<DocumentSettingDTO>, IId, ICloneable
    {
		/// <summary>
		/// Gets or Sets Id
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Gets or Sets HotelId
		/// </summary>
		public Guid? HotelId { get; set; }

		/// <summary>
		/// Gets or Sets ReservationId
		/// </summary>
		public Guid? ReservationId { get; set; }

		/// <summary>
		/// Gets or Sets Name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or Sets Value
		/// </summary>
		public string Value { get; set; }

        /// <summary>
        /// Returns true if DocumentSettingDTO instances are equal
        /// </summary>
        /// <param name="other">Instance of DocumentSettingDTO to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(DocumentSettingDTO other)
        {
            // A null argument is unequal rather than an error.
            if (other == null)
                return false;

            return (
                ((Id == other.Id) || Id.Equals(other.Id))
            );
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as DocumentSettingDTO);
        }

        /// <summary>
        /// Gets hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Must stay derived from Id only so equal instances hash alike in sets and
            // dictionaries.
            return Id.GetHashCode();
        }

        public int CompareTo(DocumentSettingDTO other)
        {
            // Culture-sensitive order by Name; a null other or a null Name throws
            // NullReferenceException.
            return Name.CompareTo(other.Name);
        }

        public object Clone()
        {
            // Shallow copy; the string fields are immutable, so the copy can be changed
            // independently.
            return this.MemberwiseClone();
        }
    }
}
