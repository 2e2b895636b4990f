/*
 * Top of the pricelist tree: a named pricelist tied to one rental duration, holding rates that in
 * turn hold packages and their price definitions.
 */
using System;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.RentalDurations;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;

public class EventPricelistDTO : EntityDTO, IEquatable<EventPricelistDTO>, IComparable<EventPricelistDTO>, ICloneable
{
    [Localize("NameId")] public string Name { get; set; }
    [Localize("ShortNameId")] public string ShortName { get; set; }
    public PriceListOrigin PriceListOrigin { get; set; }
    public string ColorScheme { get; set; }
    

    public Guid RentalDurationId { get; set; }
    [LocalizeChild]
    public RentalDurationDTO RentalDuration { get; set; }
    [LocalizeChild]
    public List<EventPricelistRateDTO> PricelistRates { get; set; }

    public bool Equals(EventPricelistDTO other)
    {
        // Equality ignores every field except Id.
        return other != null && Id.Equals(other.Id);
    }

    public int CompareTo(EventPricelistDTO other)
    {
        return string.Compare(Name, other.Name, StringComparison.Ordinal);
    }

    /// <summary>
    /// Shallow copy: the clone shares RentalDuration and the PricelistRates list, so adding a rate
    /// to the clone's list also adds it to the original.
    /// </summary>
    public object Clone()
        => (EventPricelistDTO)MemberwiseClone();
}
