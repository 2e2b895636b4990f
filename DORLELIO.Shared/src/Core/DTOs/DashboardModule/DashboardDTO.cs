/*
 * Holds a dashboard's tile list and an optional owning user, with equality, hashing and ordering
 * based only on Id.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class DashboardDTO : EntityDTO, IEquatable<DashboardDTO>, IComparable<DashboardDTO>, IId, ICloneable
{
    public List<DashboardTileDTO> Tiles { get; set; } = new List<DashboardTileDTO>();
    public Guid? UserId { get; set; }

    #region IEquatable & IComparable implementation

    public bool Equals(DashboardDTO other)
    {
        if (other is null)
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
        return Equals(obj as DashboardDTO);
    }

    public int CompareTo(DashboardDTO other)
    {
        // Ordering follows the Guid comparison of Id, not any tile or user data.
        return Id.CompareTo(other.Id);
    }

    #endregion

    public object Clone()
    {
        // MemberwiseClone makes a shallow copy: the clone shares the same Tiles list, so adding or
        // removing tiles on either object changes both.
        return this.MemberwiseClone();
    }
}
