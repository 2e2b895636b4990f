/*
 * Links one room type to one heating profile by their ids. HeatingProfile starts as a new empty
 * profile, so it is non-null after construction.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.HeatingProfiles;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;

public class RoomTypeHeatingProfileDTO : EntityDTO, IId
{
    public Guid RoomTypeId { get; set; }

    public Guid HeatingProfileId { get; set; }
    
    public virtual HeatingProfileDTO HeatingProfile { get; set; } = new HeatingProfileDTO();
}
