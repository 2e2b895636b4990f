/*
 * Describes an event package with its items and files; it is compared by Id for equality and by
 * Name for sorting. Clone copies the item and file lists, so edits to a clone's lists leave the
 * original alone.
 */
using System;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.EventmanagerModule;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;

public class EventPackageDTO : EntityDTO, IEquatable<EventPackageDTO>, IComparable<EventPackageDTO>, ICloneable
{
    public int Number { get; set; }
    [Localize("NameId")] public string Name { get; set; }
    public PackageStatus PackageStatus { get; set; }
    public EventPackageTyp PackageTyp { get; set; }
    public List<EventPackgeItemDTO> PackageItems { get; set; }
    public List<FileDTO> Files { get; set; }

    public bool Equals(EventPackageDTO other)
    {
        return other != null && Id.Equals(other.Id);
    }

    public int CompareTo(EventPackageDTO other)
    {
        // Ordinal comparison is case-sensitive by code point, so "Zeta" sorts before "alpha"; a
        // null other counts as smaller, so it sorts first.
        return other != null ? string.Compare(Name, other.Name, StringComparison.Ordinal) : 1;
    }

    public object Clone()
    {
        var clone = (EventPackageDTO)MemberwiseClone();
        // Null lists stay null in the clone; each item is cloned shallowly, so its Article and
        // EventPackage objects are still shared.
        if (PackageItems != null)
            clone.PackageItems = PackageItems.Select(item => (EventPackgeItemDTO)item.Clone()).ToList();
        if (Files != null)
            clone.Files = Files.Select(file => (FileDTO)file.Clone()).ToList();
        return clone;
    }
}
