/*
 * Represents a cash journal session: its items in a list, start and end data, runtime totals and
 * the user. CurrentAmount reads the balance stored on the latest item, and the two factory methods
 * build a new balancing item from that balance or from the item amounts, without adding it to
 * CashJournalItems.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.CashJournalModule;




namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public class CashJournalSessionDTO : EntityDTO, IEquatable<CashJournalSessionDTO>, IComparable<CashJournalSessionDTO>
{
    #region Scalar Properties
    public Guid CashJournalId { get; set; }

    public string? CashJournalName { get; set; }
    public List<CashJournalItemDTO> CashJournalItems { get; set; } = new(); //List because EF sorts the elements in ObservableHashSets if the Id is the primary key, but we need them sorted by Date.

    public DateTime?StartDate { get; set; }

    public DateTime?EndDate { get; set; }

    public Decimal?EndAmount { get; set; }

    public String SelectedOption { get; set; } = "today";
    #endregion

    #region Runtime Scalar Properties

    public Decimal ExpenditureAmount { get; set; }

    public Decimal IncomeAmount { get; set; }

    public Decimal CustomExpenditureAmount { get; set; }

    public Decimal StartAmount { get; set; }


    #endregion
    #region User Scalar Properties

    public Guid?UserId { get; set; } = null;

    #endregion
    #region Reference Scalar Properties

    public UserDTO?User { get; set; }

    #endregion

    public decimal CashedUpAmount { get; set; }
    /// <summary>
    /// Takes the item with the greatest RecordDate and returns its ActualCashJournalAmount; with no
    /// items it returns 0. On equal RecordDates the stable ordering picks the first such item in
    /// list order.
    /// </summary>
    public decimal CurrentAmount()
    {
        return CashJournalItems.OrderByDescending(x => x.RecordDate).FirstOrDefault()?.ActualCashJournalAmount ?? 0;
    }
    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as CashJournalSessionDTO);
    }

    public Boolean Equals(CashJournalSessionDTO? other)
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

    public Int32 CompareTo(CashJournalSessionDTO? other)
    {
        return other is null ? 1 : Id.CompareTo(other.Id);
    }



    #endregion

    public CashJournalItemDTO CreateCashJournalItemForDifferenceBooking(DateTime recordDate, decimal amount, string reason)
    {
        CashJournalItemDTO cashJournalItem = new() { CashJournalSessionId = Id, RecordDate = recordDate, Amount = amount, IsExpenditure = amount < 0 };
        // The new balance is the amount plus the sum of all existing item Amounts, not the stored
        // balance; e.g. items 50 and 50 with amount -5 give 95.
        cashJournalItem.ActualCashJournalAmount = amount + (CashJournalItems?.Sum(x => x.Amount) ?? 0m);
        // A zero amount counts as Income, since only amounts below 0 are expenditures.
        cashJournalItem.BookingType = amount < 0 ? BookingType.Expenditure : BookingType.Income;
        cashJournalItem.BookingText = string.IsNullOrEmpty(reason) ? "Differenz" : "Differenz (Grund: " + reason + ")";
        cashJournalItem.IsStorno = false;

        return cashJournalItem;
    }
    public CashJournalItemDTO CreateCashJournalItemForCheckCase(DateTime recordDate, decimal amount, string reason)
    {
        // The entered amount becomes the new balance and only the gap is booked: current 100,
        // entered 95 gives Amount -5, Expenditure, balance 95; entered 100 gives 0 and Income.
        decimal difference = amount - CurrentAmount();
        return new()
        {
            CashJournalSessionId = Id,
            RecordDate = recordDate,
            Amount = difference,
            IsExpenditure = difference < 0,
            ActualCashJournalAmount = amount,
            BookingText = string.IsNullOrEmpty(reason) ? "Kassensturz" : "Kassensturz (Differenzgrund: " + reason + ")",
            BookingType = difference < 0 ? BookingType.Expenditure : BookingType.Income,
            IsStorno = false
        };
    }
}
