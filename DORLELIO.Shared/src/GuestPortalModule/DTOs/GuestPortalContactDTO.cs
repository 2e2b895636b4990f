/*
 * Carries a guest's name, birth date and postal address for the guest portal. Identity and hashing
 * rest on Id alone, while sorting goes by last name. The Required attributes make DataAnnotations
 * validation reject the marked fields with their German message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalContactDTO : IEquatable<GuestPortalContactDTO>, IComparable<GuestPortalContactDTO>
{
    #region Public Properties
    public Guid Id { get; set; }
    public Guid? SalutationId { get; set; }
    /// <summary>
    /// Required fails on null, empty or whitespace-only text, so each marked field needs visible
    /// characters to pass.
    /// </summary>
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string LastName { get; set; }
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string FirstName { get; set; }
    public DateTime? DateOfBirth { get; set; }
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string AddressStreet { get; set; }
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string AddressCity { get; set; }
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string AddressPostcode { get; set; } = "";
    public Guid? AddressNationId { get; set; }
    #endregion Public Properties

    #region IEquatable
    public bool Equals(GuestPortalContactDTO? other)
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
        return this.Equals(obj as GuestPortalContactDTO);
    }

    /// <summary>
    /// Uses culture-sensitive string comparison on LastName. A null other or a null own LastName
    /// returns 0. A null other.LastName gives a positive result, so that contact sorts first.
    /// </summary>
    public int CompareTo(GuestPortalContactDTO? other)
    {
        if (other == null)
        {
            return 0;
        }

        if (this.LastName == null)
        {
            return 0;
        }
        return this.LastName.CompareTo(other.LastName);
    }
    #endregion IEquatable
}
