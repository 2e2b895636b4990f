/*
 * Describes a user's employment contract: dates, vacation days, bank and tax data, plus child
 * collections of custom fields, interruptions and working hours. IBAN and BIC are checked by
 * validation attributes. Equality and hashing use Id alone, and ordering follows Id. Clone
 * deep-copies the three child collections, so a copy's lists can be edited without changing the
 * original's.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Services.Validation;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;

public class ContractDTO : EntityDTO, IEquatable<ContractDTO>, IComparable<ContractDTO>, IId, ICloneable
{
    public Guid UserId { get; set; }
    public ContractType ContractType { get; set; }
    public Limitation Limitation { get; set; }
    public DateTime? LimitationDate { get; set; }
    /// <summary>
    /// Defaults to the local time at construction, so a new contract does not start with
    /// DateTime.MinValue here.
    /// </summary>
    public DateTime ContractDate { get; set; } = DateTime.Now;
    public DateTime? EntryDate { get; set; }
    public DateTime? ExitDate { get; set; }
    public int VacationDays { get; set; }
    [LocalizeChild]
    public ICollection<ContractCustomFieldDTO> CustomFields { get; set; } = new List<ContractCustomFieldDTO>();
    [LocalizeChild]
    public ICollection<ContractInterruptionDTO> Interruptions { get; set; } = new List<ContractInterruptionDTO>();
    [LocalizeChild]
    public ICollection<ContractWorkingHourDTO> WorkingHours { get; set; } = new List<ContractWorkingHourDTO>();
    [IBANValidation]
    public string? IBAN { get; set; }
    /// <summary>
    /// Checks the BIC shape without regard to case: a four-letter bank code and two-letter country,
    /// then a two-character location whose second character is not O, then an optional branch that
    /// is XXX or does not start with X. ABCDDEFFXXX and ABCDDEFF pass, and null or empty skips the
    /// check.
    /// </summary>
    [RegularExpression(@"(?i)^[A-Z]{6}[2-9A-Z][0-9A-NP-Z](XXX|[0-9A-WYZ][0-9A-Z]{2})?$")]
    public string? BIC { get; set; }
    public string? SocialInsuranceNumber { get; set; }
    public string? TaxId { get; set; }
    public int? WorkingTime { get; set; }

    public bool Equals(ContractDTO? other)
    {
        if (other == null)
            return false;
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContractDTO);
    }

    /// <summary>
    /// Ordering follows the Guid comparison of Id, not any date. other must be non-null.
    /// </summary>
    public int CompareTo(ContractDTO? other)
    {
        return Id.CompareTo(other.Id);
    }

    public object Clone()
    {
        // MemberwiseClone copies the scalars but leaves the collection references shared. Each
        // non-null collection is then replaced by a fresh List of cloned items, while a null
        // collection stays null in the copy.
        var clone = (ContractDTO)MemberwiseClone();

        if (CustomFields != null)
            clone.CustomFields = CustomFields
                .Select(x => (ContractCustomFieldDTO)x.Clone())
                .ToList();

        if (Interruptions != null)
            clone.Interruptions = Interruptions
                .Select(x => (ContractInterruptionDTO)x.Clone())
                .ToList();

        if (WorkingHours != null)
            clone.WorkingHours = WorkingHours
                .Select(x => (ContractWorkingHourDTO)x.Clone())
                .ToList();

        return clone;
    }
}
