/*
 * Holds one period in which a tax rate applies: a start date, an optional end date, the percentage
 * and the owning tax rate. Equality and hashing use its own Guid Id, while ordering compares
 * period lengths in days.
 */
using System.Text.Json.Serialization;
using Mapster;
using Newtonsoft.Json;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.TaxRates;

public class TaxRateValidityPeriodDTO:IEquatable<TaxRateValidityPeriodDTO>, IComparable<TaxRateValidityPeriodDTO>, IId, ICloneable
{

    public Guid Id { get; set; }

    /// <summary>
    /// Each serializer reads only its own attribute, so both are needed for the DateOnly to pass
    /// through the project converters under either library.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
    [System.Text.Json.Serialization.JsonConverter(typeof(DateOnlyJsonConverter))]
    public DateOnly ValidFrom { get; set; }

    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonNullableConverter))]
    [System.Text.Json.Serialization.JsonConverter(typeof(DateOnlyJsonNullableConverter))]
    public DateOnly? ValidUntil { get; set; }

    public decimal RateInPercent { get; set; }
    public Guid TaxRateId { get; set; }

    /// <summary>
    /// With MemberSide.Destination, Mapster skips this property when mapping into this type, so
    /// TaxRate stays unset after adapting to it.
    /// </summary>
    [AdaptIgnore(MemberSide.Destination)]
    public TaxRateDTO? TaxRate { get; set; }

    public bool Equals(TaxRateValidityPeriodDTO? other)
    {
        if (other == null)
        {
            return false;
        }
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as TaxRateValidityPeriodDTO);
    }

    /// <summary>
    /// Orders by duration, ValidUntil.DayNumber minus ValidFrom.DayNumber. A period from day 100 to
    /// 130 (30 days) against one from 200 to 210 (10 days) gives 30.CompareTo(10) &gt; 0, so the
    /// longer period sorts later. ValidUntil must have a value on both sides, or .Value throws
    /// InvalidOperationException.
    /// </summary>
    public int CompareTo(TaxRateValidityPeriodDTO other)
    {
        return (ValidUntil!.Value.DayNumber - ValidFrom.DayNumber).CompareTo(other.ValidUntil!.Value.DayNumber - other.ValidFrom.DayNumber);
    }



    /// <summary>
    /// The TaxRate reference is copied, so the clone and the original share the same TaxRateDTO.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}
