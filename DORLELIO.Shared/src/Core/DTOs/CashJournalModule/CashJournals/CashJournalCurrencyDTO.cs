/*
 * Holds a cash journal currency entry with its name, type, amount and optional rank. Equality and
 * hashing go by Id only, while sorting goes by Name, so the two can disagree.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.CashJournalModule;
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public class CashJournalCurrencyDTO : EntityDTO, IEquatable<CashJournalCurrencyDTO>, IComparable<CashJournalCurrencyDTO>
{
    #region Scalar Properties

    public string Name { get; set; } = default!;

    public CurrencyType Type { get; set; }

    public int Amount { get; set; }

    public int? Rank { get; set; }

    #endregion

    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as CashJournalCurrencyDTO);
    }

    public Boolean Equals(CashJournalCurrencyDTO? other)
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
    /// Uses culture-sensitive string comparison on Name; two entries with equal names compare as 0
    /// even when their Ids differ and Equals returns false.
    /// </summary>
    public Int32 CompareTo(CashJournalCurrencyDTO? other)
    {
        return Name.CompareTo(other.Name);
    }

    #endregion
}
