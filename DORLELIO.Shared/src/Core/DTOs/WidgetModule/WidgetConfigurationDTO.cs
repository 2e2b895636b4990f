/*
 * Groups a list of WidgetDTO under one configuration with an optional UserId. Equality, hashing
 * and ordering use only Id, which is not declared here, so differing widget lists do not make two
 * configurations unequal.
 */
#nullable enable
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.WidgetModule
{
    public class WidgetConfigurationDTO: EntityDTO, IEquatable<WidgetConfigurationDTO>, IComparable<WidgetConfigurationDTO>, IId, ICloneable
    {
        public Guid? UserId { get; set; }

        public bool Equals(WidgetConfigurationDTO? other)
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
            return Equals(obj as WidgetConfigurationDTO);
        }

        public int CompareTo(WidgetConfigurationDTO? other)
        {
            return Id.CompareTo(other!.Id);
        }

        public object Clone()
        {
            // Gives a shallow copy, so the clone shares the same Widgets list instance, and adding
            // or removing widgets through either object changes both.
            return MemberwiseClone();
        }

        /// <summary>
        /// Starts as an empty list, so callers can add widgets without a null check unless it is
        /// set to null later.
        /// </summary>
        public List<WidgetDTO> Widgets { get; set; } = new List<WidgetDTO>();
    }
}
