/*
 * Describes one booking line in a cash journal session: amount, booking type, texts, attached
 * files and the running balance after it. Equality, hashing and ordering all go by Id.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.CashJournalModule;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public class CashJournalItemDTO : EntityDTO, IEquatable<CashJournalItemDTO>, IComparable<CashJournalItemDTO>, IId
{
    #region Scalar Properties

    public Guid CashJournalSessionId { get; set; }

    public DateTime RecordDate { get; set; } //this field will be set by Service. No validation needed

    public Int32?BookingNumber { get; set; }

    public DateTime?BookingDate { get; set; }

    public Guid?ExpenditureArticleId { get; set; }

    public String?BookingText { get; set; }

    /// <summary>
    /// Required adds a validation message, but a non-nullable decimal is never null, so a value of
    /// 0 still passes.
    /// </summary>
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public Decimal Amount { get; set; } //casted number in, e.g. 0,10

    public Boolean IsExpenditure { get; set; }

    /// <summary>
    /// Session balance after this item; CashJournalSessionDTO.CurrentAmount reads it from the item
    /// with the latest RecordDate, and the check-case path sets it to the amount entered.
    /// </summary>
    public Decimal ActualCashJournalAmount { get; set; }

    public BookingType BookingType { get; set; }

    public Boolean IsStorno { get; set; }

    public List<FileDTO> Files { get; set; } = new();

    #endregion

    #region Additional Properties
    /// <summary>
    /// The first attached file, or null when Files is empty or null.
    /// </summary>
    public FileDTO?CashJournalItemDocument => Files?.FirstOrDefault();
    #endregion

    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as CashJournalItemDTO);
    }

    public Boolean Equals(CashJournalItemDTO? other)
    {
        return other != null && Id.Equals(other.Id);
    }

    public override Int32 GetHashCode()
    {
        return Id.GetHashCode();
    }

    public Int32 CompareTo(CashJournalItemDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    #endregion
}
