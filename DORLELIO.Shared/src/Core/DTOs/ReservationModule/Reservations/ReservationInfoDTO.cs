/*
 * Carries one information or assignment entry attached to a reservation, with a done flag and
 * timestamps; identity, equality, hashing and ordering all rest on the inherited Id alone.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationInfoDTO : EntityDTO, IEquatable<ReservationInfoDTO>, IComparable<ReservationInfoDTO>, IId, ICloneable {
    public Guid ReservationId { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime? ModifiedAt { get; set; }

    public Guid? UserId { get; set; }

    public string Assignment { get; set; }
    public string Information { get; set; }

    public bool Done { get; set; }

    /// <summary>
    /// Each instance starts with a fresh random Id, so two newly built entries are never equal
    /// until Id is overwritten.
    /// </summary>
    public ReservationInfoDTO() {
        //Needed to check for empties
        Id = Guid.NewGuid();
    }
    public bool Equals(ReservationInfoDTO other) {
        if(other == null)
            return false;

        return this.Id.Equals(other.Id);
    }
    public override int GetHashCode() {
        return this.Id.GetHashCode();
    }
    public override bool Equals(object obj) {
        return Equals(obj as ReservationInfoDTO);
    }
    public int CompareTo(ReservationInfoDTO other) {
        return this.Id.CompareTo(other.Id);
    }
    /// <summary>
    /// Shallow copy: the clone keeps the same Id, so it equals and hashes like the original.
    /// </summary>
    public object Clone() {
        return this.MemberwiseClone();
    }
}
