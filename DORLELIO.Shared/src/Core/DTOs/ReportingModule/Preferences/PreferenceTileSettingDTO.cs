/*
 * Stores one tile's layout for a preference and an optional user: order, column and row span,
 * height text and tile identifier. Equality, hashing and sorting use the inherited Id, and Clone
 * returns a memberwise copy.
 */
using System;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences
{
    public class PreferenceTileSettingDTO : EntityDTO, IEquatable<PreferenceTileSettingDTO>, IComparable<PreferenceTileSettingDTO>, IId, ICloneable
    {
        public Guid PreferenceId { get; set; }
        public Guid? UserId { get; set; }
        public int TileOrder { get; set; }
        public int TileColSpan { get; set; }
        public int TileRowSpan { get; set; }
        /// <summary>
        /// A new setting starts with the height text "100%" rather than an empty string.
        /// </summary>
        public string TileHeight { get; set; } = "100%";
        public string? TileIdentifier { get; set; }

        public bool Equals(PreferenceTileSettingDTO? other)
        {
            if (other == null) return false;

            return this.Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as PreferenceTileSettingDTO);
        }

        public int CompareTo(PreferenceTileSettingDTO? other)
        {

            return this.Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // Members declared here are value types or strings, which cannot be changed in place,
            // so editing them on the copy does not affect the original.
            return MemberwiseClone();
        }

    }
}
