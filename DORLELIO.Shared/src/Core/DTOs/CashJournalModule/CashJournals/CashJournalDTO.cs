using System.ComponentModel.DataAnnotations.Schema;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.CashJournalModule;
using DORLELIO.Shared.Core.Interfaces;
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public class CashJournalDTO : EntityDTO, IEquatable<CashJournalDTO>, IId, IComparable<CashJournalDTO>, ICloneable
{
    #region Scalar Properties

    public string Name { get; set; } = null!;

    public List<CashJournalSessionDTO> CashJournalSessions { get; set; } = new(); //List because EF sorts the elements in ObservableHashSets if the Id is the primary key, but we need them sorted by Date.

    public Boolean IsDeleted { get; set; }
    #endregion
    #region Additional Properties
    [NotMapped]
    public Boolean IsActive
    {
        // Active while any session has neither EndDate nor EndAmount. A null or empty list gives
        // false.
        get =>
            CashJournalSessions != null && //ensures that we do not directly ask for CashJournalSessions being null if we return boolean value
            CashJournalSessions.Any(x => x.EndDate == null && x.EndAmount == null);
        set { } //needed to implement for blazorise / DataGrid binding
    }
    [NotMapped]
    public string TotalCashBalanceString => TotalCashBalance.ToString();
    /// <summary>
    /// Takes the latest non-cash-up item by RecordDate in the newest session by StartDate, else 0.
    /// Example: the newest session has an item at 10:00 with balance 100 and a cash-up at 11:00
    /// with balance 80, which gives 100.
    /// </summary>
    [NotMapped]
    public decimal TotalCashBalance => CashJournalSessions
        ?.OrderByDescending(x => x.StartDate)
        .FirstOrDefault()
        ?.CashJournalItems
        ?.Where(x => x.BookingType != BookingType.CashUp)
        ?.OrderByDescending(x => x.RecordDate)
        .FirstOrDefault()
        ?.ActualCashJournalAmount ?? 0;
    #endregion
    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as CashJournalDTO);
    }

    public Boolean Equals(CashJournalDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    public override Int32 GetHashCode()
    {
        return Id.GetHashCode();
    }

    /// <summary>
    /// Orders by Id, not by name or date.
    /// </summary>
    public Int32 CompareTo(CashJournalDTO? other)
    {
        return Id.CompareTo(other.Id);
    }

    /// <summary>
    /// Shallow copy: the clone shares the same CashJournalSessions list instance.
    /// </summary>
    public Object Clone()
    {
        return MemberwiseClone();
    }

    #endregion
}
