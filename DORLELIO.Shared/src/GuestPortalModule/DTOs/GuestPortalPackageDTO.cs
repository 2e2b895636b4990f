/*
 * Describes a package for the guest portal: name, number and two texts. It is equal and hashed by
 * Id but sorted by Name.
 */
namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalPackageDTO : IEquatable<GuestPortalPackageDTO>, IComparable<GuestPortalPackageDTO>
{
    #region Public Properties

    public Guid Id { get; set; }
    public string Name { get; set; }
    public int Number { get; set; }
    public string ReservationText { get; set; } = "";
    public string InternalSalesText { get; set; } = "";


    #endregion Public Properties

    #region IEquatable

    public bool Equals(GuestPortalPackageDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return this.Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return this.Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return this.Equals(obj as GuestPortalPackageDTO);
    }

    /// <summary>
    /// Culture-sensitive comparison of Name. Two packages with the same Name compare as 0 even when
    /// their Ids differ and Equals is false.
    /// </summary>
    public int CompareTo(GuestPortalPackageDTO? other)
    {
        return this.Name.CompareTo(other.Name);
    }
    #endregion IEquatable
}
