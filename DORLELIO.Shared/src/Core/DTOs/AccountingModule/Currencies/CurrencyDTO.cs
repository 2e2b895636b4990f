/*
 * Holds a currency's display data: its name, ISO code, symbol and whether the symbol goes before
 * the amount. Two instances are equal when their Ids match and hash by Id. Sorting goes by Name.
 */
using System.Globalization;
using Mapster;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;

public class CurrencyDTO : IId, IEquatable<CurrencyDTO>, IComparable<CurrencyDTO>
{
    public Guid Id { get; set; }

    [Localize("NameId")] public string Name { get; set; } = null!;

    /// <summary>
    /// When an instance is created, this starts as the current culture's name. The Mapster
    /// attribute stops mapping from writing into this property, so a mapped instance keeps that
    /// default.
    /// </summary>
    [AdaptIgnore(MemberSide.Destination)] public string CultureCode { get; set; } = CultureInfo.CurrentCulture.Name;

    public string IsoCode { get; set; } = null!;

    public int Rank { get; set; }

    public string CurrencySymbol { get; set; } = null!;

    public bool SymbolPositionFront { get; set; }

    #region IEquatable<CurrencyDTO> Members

    public bool Equals(CurrencyDTO? other)
    {
        if (other is null)
            return false;
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as CurrencyDTO);
    }

    #endregion

    #region IComparable<CurrencyDTO> Members

    public int CompareTo(CurrencyDTO? other)
    {
        return Name.CompareTo(other!.Name);
    }

    #endregion
}
