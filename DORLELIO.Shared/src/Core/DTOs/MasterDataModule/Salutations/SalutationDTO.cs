/*
 * Holds a salutation with an identifier, a display value, an optional gender and a letter form. It
 * declares its own Guid Id, uses that Id for equality and hashing, and sorts by Value.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations
{
    public class SalutationDTO : IEquatable<SalutationDTO>, IComparable<SalutationDTO>, IId
    {
        public Guid Id { get; set; }

        /// <summary>
        /// null! only silences the nullable warning. At runtime this property, like Value and
        /// LetterSalutation, stays null until it is set.
        /// </summary>
        public string Identifier { get; set; } = null!;

        [Localize("ValueId")]
        public string Value { get; set; } = null!;

        public Gender? Gender { get; set; }

        [Localize("LetterSalutationId")]
        public string LetterSalutation { get; set; } = null!;

        public bool Equals(SalutationDTO? other)
        {
            if (other == null)
            {
                return false;
            }
            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as SalutationDTO);
        }

        /// <summary>
        /// Uses culture-sensitive ordering on Value, the display text.
        /// </summary>
        public int CompareTo(SalutationDTO? other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
