/*
 * Describes a widget template with the same TileType, Title and WidgetIdentifier fields as
 * WidgetDTO but no configuration link or display flags. Equality, hashing and ordering rest on Id
 * alone, as in the other widget types.
 */
using Microsoft.EntityFrameworkCore;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Enums.DashboardModule;
using System;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.WidgetModule
{
    public class WidgetTemplateDTO : EntityDTO, IEquatable<WidgetTemplateDTO>, IComparable<WidgetTemplateDTO>, IId, ICloneable
    {
        public TileType TileType { get; set; }
        public string Title { get; set; }
        public string WidgetIdentifier { get; set; }

        public bool Equals(WidgetTemplateDTO other)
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

        public override bool Equals(object obj)
        {
            return Equals(obj as WidgetTemplateDTO);
        }

        /// <summary>
        /// Sorting templates by this comparison orders them by Guid, not alphabetically by Title.
        /// </summary>
        public int CompareTo(WidgetTemplateDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // Gives a shallow copy, and reassigning Title or WidgetIdentifier on the clone does
            // not affect the original.
            return MemberwiseClone();
        }
    }
}
