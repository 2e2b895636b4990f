/*
 * Holds a price surcharge a channel manager applies to a room category, package or rate template,
 * with an optional price, a positive flag, an adjustment value type and a MappingType. Equality
 * and hashing go by Id.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Shared.Core.Interfaces;




namespace DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;




public class ChannelmanagerPriceSurchargeDTO : EntityDTO, IEquatable<ChannelmanagerPriceSurchargeDTO>, IId
{
    #region Scalar Properties

    public Guid ChannelmanagerId { get; set; }

    public Guid? RoomCategoryId { get; set; }

    public Guid? PackageId { get; set; }

    public Guid? RateTemplateId { get; set; }

    /// <summary>
    /// Nullable, so a surcharge can exist without a price value.
    /// </summary>
    public Decimal? Price { get; set; }

    /// <summary>
    /// Defaults to true; a caller must clear it explicitly.
    /// </summary>
    public Boolean PriceValuePositive { get; set; } = true;

    public AdjustmentValueType AdjustmentValueType { get; set; }

    public MappingType MappingType { get; set; }

    #endregion

    #region Reference Properties

    public virtual RoomCategoryDTO?RoomCategory { get; set; }

    public virtual PackageDTO?Package { get; set; }

    public virtual RateTemplateDTO?RateTemplate { get; set; }
    #endregion

    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as ChannelmanagerPriceSurchargeDTO);
    }

    public Boolean Equals(ChannelmanagerPriceSurchargeDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    /// <summary>
    /// The hash is taken from Id, so Id must not change while the surcharge sits in a hash-based
    /// collection.
    /// </summary>
    public override Int32 GetHashCode()
    {
        return Id.GetHashCode();
    }

    #endregion
}
