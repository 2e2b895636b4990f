/*
 * Links one room type to one market code by their ids and records whether it is selected.
 * MarketCode starts as a new empty instance, so it is non-null after construction.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.HeatingProfiles;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;

public class RoomTypeMarketCodeDTO : EntityDTO, IId
{
    public Guid RoomTypeId { get; set; }

    public Guid MarketCodeId { get; set; }

    public bool IsSelected { get; set; }

    public virtual MarketCodeDTO MarketCode { get; set; } = new MarketCodeDTO();
}
