/*
 * Builds a display name from a person count, a child level name and a bed type.
 */
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IDisplayNameService
    {
        string GetDisplayName(int? personCount, string childLevelName, BedType? bedType);
    }
}
