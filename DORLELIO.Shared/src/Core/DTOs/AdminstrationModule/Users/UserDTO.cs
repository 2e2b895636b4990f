/*
 * Gathers the data for one user: personal details, login and contact data, address, files, the
 * employment contract, and links to external contact persons, hotel departments and user groups.
 * Referenced entities appear both as an Id and as an optional nested DTO. Equality and hashing use
 * Id only, and ordering follows Id with null sorting first. Clone deep-copies the contract and
 * every list but shares Salutation and AddressNation with the original.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ContactPersons;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelDepartments;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Enums.AdminstrationModule.Settings;
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.Services.Validation;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.UserGroups;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;

public class UserDTO : EntityDTO, IId, IComparable<UserDTO>, IEquatable<UserDTO>, ICloneable
{
    // Person
    public Guid? SalutationId { get; set; }
    [LocalizeChild]
    public SalutationDTO? Salutation { get; set; }
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string LastName { get; set; } = null!;
    public string FirstName { get; set; } = null!;
    [DOBDate(ErrorMessage ="Bitte ein gültiges Geburtsdatum eingeben")]
    public DateTime? DateOfBirth { get; set; }
    public Guid? ContactPersonExternId { get; set; }
    /// <summary>
    /// Allows only letters, German umlauts, ß, hyphens and spaces, so Bad Homburg passes while St.
    /// Gallen fails on the dot. Null or empty skips the regex.
    /// </summary>
    [StringLength(250)]
    [RegularExpression(@"^[a-zA-ZäöüÄÖÜß\- ]+$")]
    public string? CityOfBirth { get; set; }
    [StringLength(250)]
    public string? JobTitle { get; set; }
    [StringLength(50)]
    public string? PersonalNumber { get; set; }

    // User
    public string Info { get; set; } = "";
    public string? Permissions { get; set; }
    /// <summary>
    /// UserName must look like an email address and fit in 255 characters.
    /// </summary>
    [StringLength(255)]
    [EmailAddress(ErrorMessage ="Eine gültige E-Mail eingeben")]
    public string UserName { get; set; } = null!;
    [StringLength(50)]
    public string Title { get; set; } = "";
    public Guid? AzureAdObjectId { get; set; }
    [StringLength(150)]
    [EmailAddress(ErrorMessage = "Eine gültige E-Mail eingeben")]
    public string? Email { get; set; }
    [StringLength(150)]
    public string? PhoneNumber { get; set; }
    [StringLength(150)]
    public string? MobileNumber { get; set; }
    [StringLength(2084)]
    public string? Website { get; set; }
    [StringLength(150)]
    public string? AddressStreet { get; set; }
    [StringLength(150)]
    public string? AddressPostcode { get; set; }
    [StringLength(150)]
    public string? AddressCity { get; set; }
    public Guid? AddressNationId { get; set; }
    [LocalizeChild]
    public NationDTO? AddressNation { get; set; }
    public string ImageUrl { get; set; } = "";
    public SettingLanguage? Language { get; set; }
    public List<FileDTO> Files { get; set; } = new List<FileDTO>();

    // Contract
    [LocalizeChild]
    public ContractDTO Contract { get; set; } = new ContractDTO();

    // Miscellaneous
    [LocalizeChild]
    [LocalizeNM("ContactPersonExtern")]
    public List<ContactPersonExternDTO> ContactPersonExterns { get; set; } = new List<ContactPersonExternDTO>();
    [LocalizeChild]
    public List<HotelDepartmentDTO> HotelDepartments { get; set; } = new List<HotelDepartmentDTO>();
    [LocalizeChild]
    [LocalizeNM("UserGroup")]
    public List<UserGroupDTO> UserUserGroups { get; set; } = new List<UserGroupDTO>();
    public bool Delete { get; set; }
    public bool IsNew { get; set; }
    public bool IsUploaded { get; set; }
    public bool Scale { get; set; }
    /// <summary>
    /// Has no initializer, so unlike Info, Title and ImageUrl it is null on a new instance.
    /// </summary>
    public string ScaleImages { get; set; }

    public object Clone()
    {
        // MemberwiseClone leaves Salutation and AddressNation shared. The contract is replaced by
        // ContractDTO.Clone, which also copies its child lists. Each non-null list becomes a new
        // List of items cloned by their own Clone.
        var clone = (UserDTO)MemberwiseClone();

        if (Contract != null)
            clone.Contract = (ContractDTO)Contract.Clone();

        if (ContactPersonExterns != null)
            clone.ContactPersonExterns = ContactPersonExterns
                .Select(x => (ContactPersonExternDTO)x.Clone())
                .ToList();

        if (HotelDepartments != null)
            clone.HotelDepartments = HotelDepartments
                .Select(x => (HotelDepartmentDTO)x.Clone())
                .ToList();

        // UserGroupDTO.Clone is shallow, so each copied group still shares its Users list with the
        // original group.
        if (UserUserGroups != null)
            clone.UserUserGroups = UserUserGroups
                .Select(x => (UserGroupDTO)x.Clone())
                .ToList();

        if (Files != null)
            clone.Files = Files
                .Select(x => (FileDTO)x.Clone())
                .ToList();

        return clone;
    }

    public int CompareTo(UserDTO other)
    {
        // A null other returns 1, which places this instance after null.
        if (other != null)
            return Id.CompareTo(other.Id);
        else
            return 1;
    }

    public bool Equals(UserDTO other)
    {
        if (other != null)
            return Id.Equals(other.Id);
        else
            return false;
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as UserDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

}
