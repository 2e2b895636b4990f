/*
 * Proxy contract for package groups, adding nothing to the generic entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.Packages;

public interface IPackageGroupProxy : IEntityProxy<PackageGroupDTO>
{
}
