/*
 * Records how many children of one child level are booked into a reservation room, with a bed type
 * and rank. Equality and hashing use ReservationRoomId and ChildLevelId together, so a hash set
 * keeps at most one entry per room and level.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationRoomChildLevelDTO : IEquatable<ReservationRoomChildLevelDTO>, IComparable<ReservationRoomChildLevelDTO>, ICloneable {
    public Guid ReservationRoomId { get; set; }

    public Guid ChildLevelId { get; set; }
    public ChildLevelDTO ChildLevel { get; set; }

    public int Amount { get; set; }

    public BedType BedType { get; set; }

    public int Rank { get; set; }

    public override int GetHashCode() {
        return HashCode.Combine(this.ReservationRoomId, this.ChildLevelId);
    }

    public bool Equals(ReservationRoomChildLevelDTO other) {
        if(other == null)
            return false;

        return this.ReservationRoomId == other.ReservationRoomId && this.ChildLevelId == other.ChildLevelId;
    }
    public override bool Equals(object obj) {
        return Equals(obj as ReservationRoomChildLevelDTO);
    }

    /// <summary>
    /// Sorts by the room id text joined to ChildLevel's ToString result, using culture-sensitive
    /// string comparison; other and ChildLevel on both sides must be non-null, else it throws
    /// NullReferenceException.
    /// </summary>
    public int CompareTo(ReservationRoomChildLevelDTO other) {
        return (this.ReservationRoomId.ToString() + this.ChildLevel.ToString()).CompareTo(other.ReservationRoomId.ToString() + other.ChildLevel.ToString());
    }

    public object Clone() {
        return this.MemberwiseClone();
    }
}
