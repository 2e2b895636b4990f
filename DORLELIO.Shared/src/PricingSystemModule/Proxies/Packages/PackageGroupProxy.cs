/*
 * Gives package groups their pricing-system route and hands the API client to the base class. The
 * class declares no methods, so every operation it offers comes from DORLELIOProxyBase.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.Packages;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.Packages;

public class PackageGroupProxy : DORLELIOProxyBase<PackageGroupDTO>, IPackageGroupProxy
{
	private readonly IPMSApiClient apiClient;

	public override string Controller { get; set; } = "pricingsystem/PackageGroups";

	public PackageGroupProxy(IPMSApiClient apiClient) : base(apiClient)
	{
		this.apiClient = apiClient;
	}
}
