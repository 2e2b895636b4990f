using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages
{
    /// <summary>
    /// Validità pacchetto
    /// </summary>
    public class PackageValidityPeriodDTO: EntityDTO, IEquatable<PackageValidityPeriodDTO>, IComparable<PackageValidityPeriodDTO>, IId, ICloneable
    {
        /// <summary>
        /// Data inizio validità
        /// </summary>
        [Required]
        public DateOnly ValidFrom { get; set; }

        /// <summary>
        /// Data fine validità
        /// </summary>
        [Required]
        public DateOnly ValidTo { get; set; }

        /// <summary>
        /// Date di validità come DateTime
        /// </summary>
        public DateTime ValidFromAsDateTime { get; set; }

        /// <summary>
        /// Date di validità come DateTime
        /// </summary>
        public DateTime ValidToAsDateTime { get; set; }

        /// <summary>
        /// Id del pacchetto
        /// </summary>
        public Guid PackageId { get; set; }

        /// <summary>
        /// Checks for annual repetition of the validity period
        /// </summary>
        public bool AnnualRepetition { get; set; }

        /// <summary>
        /// Check for equality
        /// </summary>
        /// <param name="other">Oggetto da verificare</param>
        /// <returns>Risultato verifica</returns>
        public bool Equals(PackageValidityPeriodDTO? other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality ignores the dates and the package: two periods with the same Id are equal
            // even if their ranges differ.
            return this.Id.Equals(other.Id);
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        /// <returns>Has code</returns>
        public override int GetHashCode()
        {
            // Hashes only the Id to match Equals, so the Id must stay fixed while the object is
            // used as a hash key.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Check for equality
        /// </summary>
        /// <param name="other">Oggetto da verificare</param>
        /// <returns>Risultato verifica</returns>
        public override bool Equals(object? obj)
        {
            return Equals(obj as PackageValidityPeriodDTO);
        }

        /// <summary>
        /// Compare to
        /// </summary>
        /// <param name="other">Altro otogetto</param>
        /// <returns>Risultato com</returns>
        public int CompareTo(PackageValidityPeriodDTO? other)
        {
            // Orders by period length in days, not by start date: 1 Jan to 10 Jan gives 9 and
            // sorts before 1 Mar to 31 Mar, which gives 30. Periods of equal length compare as
            // equal whatever their dates or AnnualRepetition.
            return (this.ValidTo.DayNumber - this.ValidFrom.DayNumber).CompareTo(other.ValidTo.DayNumber - other.ValidFrom.DayNumber);
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clonato</returns>
        public object Clone()
        {
            // The fields declared here are all value types, so the copy's dates, package and flag
            // change independently of the original.
            return this.MemberwiseClone();
        }
    }
}
