/*
 * Connects a pricelist to one rate template and holds the packages offered under that rate;
 * equality is by Id only.
 */
using System;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;

public class EventPricelistRateDTO : EntityDTO, IEquatable<EventPricelistRateDTO>
{
    /// <summary>
    /// Id of the owning EventPricelistDTO; this class has no reference back to that object.
    /// </summary>
    public Guid PricelistId { get; set; }
    [LocalizeChild]
    public List<EventPricelistRatePackageDTO> PricelistRatePackages { get; set; }
    
    public Guid RateId { get; set; }
    [LocalizeChild]
    public RateTemplateDTO Rate { get; set; }

    public bool Equals(EventPricelistRateDTO other)
    {
        return other != null && Id.Equals(other.Id);
    }
}
