/*
 * Records an availability change for an optional room category on a channel manager over a date
 * range. Both dates are DateOnly values with converters for System.Text.Json and Newtonsoft.Json,
 * so either serializer can read and write them. Equality goes by Id.
 */
using System.Text.Json.Serialization;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.Interfaces;




namespace DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;




public class ChannelmanagerTimeAndAvailabilityModificationDTO : EntityDTO, IEquatable<ChannelmanagerTimeAndAvailabilityModificationDTO>, IId
{
    #region Scalar Properties

    public Guid ChannelmanagerId { get; set; }

    public Guid? RoomCategoryId { get; set; }

    /// <summary>
    /// Nothing in this class checks that FromDate is not after UntilDate.
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
    public DateOnly FromDate { get; set; }

    [JsonConverter(typeof(DateOnlyJsonConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
    public DateOnly UntilDate { get; set; }

    /// <summary>
    /// Nullable, so a change can leave availability unset.
    /// </summary>
    public Int32?Availability { get; set; }

    #endregion

    #region Reference Properties

    public virtual RoomCategoryDTO?RoomCategory { get; set; }

    #endregion

    #region Support

    public override Boolean Equals(Object? obj)
    {
        return Equals(obj as ChannelmanagerTimeAndAvailabilityModificationDTO);
    }

    public Boolean Equals(ChannelmanagerTimeAndAvailabilityModificationDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    /// <summary>
    /// Hash from Id, so Id must stay fixed while in a hash-based collection.
    /// </summary>
    public override Int32 GetHashCode()
    {
        return Id.GetHashCode();
    }

    #endregion
}
