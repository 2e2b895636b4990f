/*
 * Records a price surcharge change for a date range on a channel manager, targeting an optional
 * room category, package or rate template. It combines the surcharge fields of
 * ChannelmanagerPriceSurchargeDTO with DateOnly FromDate and UntilDate, serialized through custom
 * converters for both System.Text.Json and Newtonsoft.Json. Equality and hashing go by Id.
 */
using System.Text.Json.Serialization;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Shared.Core.Interfaces;



namespace DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;




public class ChannelmanagerTimeAndPriceSurchargeModificationDTO : EntityDTO, IEquatable<ChannelmanagerTimeAndPriceSurchargeModificationDTO>, IId
{
    #region Scalar Properties

    public Guid ChannelmanagerId { get; set; }

    public Guid? RoomCategoryId { get; set; }

    public Guid? PackageId { get; set; }

    public Guid? RateTemplateId { get; set; }

    /// <summary>
    /// No check here keeps FromDate at or before UntilDate.
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
    public DateOnly FromDate { get; set; }

    [JsonConverter(typeof(DateOnlyJsonConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
    public DateOnly UntilDate { get; set; }

    public Decimal? Price { get; set; }

    /// <summary>
    /// Defaults to true, like the same flag on ChannelmanagerPriceSurchargeDTO.
    /// </summary>
    public Boolean PriceValuePositive { get; set; } = true;

    public AdjustmentValueType AdjustmentValueType { get; set; }

    public MappingType MappingType { get; set; }

    /// <summary>
    /// A plain flag stored next to RateTemplateId; this class does not clear RateTemplateId when it
    /// is set.
    /// </summary>
    public Boolean PriceSurchargeValidForAllRates { get; set; }

    #endregion

    #region Reference Properties

    public virtual RoomCategoryDTO?RoomCategory { get; set; }

    public virtual PackageDTO?Package { get; set; }

    public virtual RateTemplateDTO?RateTemplate { get; set; }

    #endregion

    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as ChannelmanagerTimeAndPriceSurchargeModificationDTO);
    }

    public Boolean Equals(ChannelmanagerTimeAndPriceSurchargeModificationDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    /// <summary>
    /// Hash from Id, so Id must stay fixed while the object sits in a hash-based collection.
    /// </summary>
    public override Int32 GetHashCode()
    {
        return Id.GetHashCode();
    }

    #endregion
}
