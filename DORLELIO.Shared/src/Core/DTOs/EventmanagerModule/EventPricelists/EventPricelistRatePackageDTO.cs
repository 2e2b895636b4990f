/*
 * Places one event package under a pricelist rate and holds its price definitions; it keeps both
 * the parent rate's Id and a reference to it, and equality is by Id only.
 */
using System;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;

public class EventPricelistRatePackageDTO : EntityDTO, IEquatable<EventPricelistRatePackageDTO>
{
    public Guid PricelistRateId { get; set; }
    /// <summary>
    /// Back-reference to the rate whose PricelistRatePackages list contains this object.
    /// </summary>
    public EventPricelistRateDTO PricelistRate { get; set; }

    public Guid PackageId { get; set; }
    [LocalizeChild]
    public EventPackageDTO Package { get; set; }
    [LocalizeChild]
    public List<EventPriceDefinitionDTO> PriceDefinitions { get; set; }

    public bool Equals(EventPricelistRatePackageDTO other)
    {
        return other != null && Id.Equals(other.Id);
    }
}
