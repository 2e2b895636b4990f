/*
 * Maps an item on a channel manager to a local room category, package, rate template or article,
 * each reference optional and paired with a MappingType. It also stores the external system's
 * code, item name and occupancy bounds. Equality and hashing go by Id only.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Interfaces;



namespace DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;




public class ChannelmanagerMappingDTO : EntityDTO, IEquatable<ChannelmanagerMappingDTO>, IId
{
    #region Scalar Properties

    public Guid ChannelmanagerId { get; set; }

    public Guid? RoomCategoryId { get; set; }

    public Guid? PackageId { get; set; }

    public Guid? RateTemplateId { get; set; }

    public MappingType MappingType { get; set; }

    public Guid? ArticleId { get; set; }

    /// <summary>
    /// Defaults to true, so a new mapping has SendPrices set unless a caller turns it off.
    /// </summary>
    public Boolean SendPrices { get; set; } = true;

    #endregion

    #region Channel Manager specific
    public string? MappingCode { get; set; }

    public string? ExternalSystemMappingItemName { get; set; }

    /// <summary>
    /// Min, standard and max occupancy are all nullable, and nothing here checks that they are in
    /// order.
    /// </summary>
    public int? ExternalSystemCategoryOccupancyMin { get; set; }

    public int? ExternalSystemCategoryOccupancyStd { get; set; }

    public int? ExternalSystemCategoryOccupancyMax { get; set; }

    #endregion

    #region Reference Properties

    public virtual RoomCategoryDTO?RoomCategory { get; set; }

    public virtual PackageDTO?Package { get; set; }

    public virtual RateTemplateDTO?RateTemplate { get; set; }

    public virtual ArticleDTO?Article { get; set; }

    #endregion

    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as ChannelmanagerMappingDTO);
    }

    public Boolean Equals(ChannelmanagerMappingDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    /// <summary>
    /// The hash is taken from Id, so Id must not change while the mapping sits in a hash-based
    /// collection.
    /// </summary>
    public override Int32 GetHashCode()
    {
        return Id.GetHashCode();
    }

    #endregion
}
