/*
 * Reads and writes packages on the server while keeping a per-session copy in ISessionDataService.
 * List and single-package reads try the session copy first and fetch from the server on a miss.
 * When the caller asked for data without references, a background task then fetches full details
 * and stores those, so later reads get the richer form. Create, update and save store the server's
 * reply in the session copy, and delete drops the entry before calling the server. The remaining
 * lookups go straight to the server.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.Packages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.Packages;

public class PackageProxy : DORLELIOProxyBase<PackageDTO>, IPackageProxy
{
	private readonly IPMSApiClient apiClient;
	private readonly ISessionDataService sessionDataService;

	public override string Controller { get; set; } = "pricingsystem/Packages";

	public PackageProxy(
		IPMSApiClient apiClient,
		ISessionDataService sessionDataService
		) : base(apiClient)
	{
		this.apiClient = apiClient;
		this.sessionDataService = sessionDataService;
	}

	public override async Task<List<PackageDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
	{
		// A non-empty cached list is returned as it stands, whatever skip, take or loadReferences
		// ask for.
		List<PackageDTO> lst = sessionDataService.GetPackages();
		if (lst == null || lst.Count == 0)
		{
			lst = await apiClient.GetAsync<PackageDTO>(Controller, null, skip, take, loadReferences, cultureCode);
			// Example: GetAsync() with an empty cache returns the light list at once and caches
			// the full, unpaged list once the background task ends. GetAsync(0, 10, true) returns
			// the page and caches nothing, since only an unpaged load with references is stored
			// directly.
			if (!loadReferences)
			{
				// The task is not awaited, so the method returns before the cache is filled. A
				// second call made in between goes to the server again.
				var task = Task.Run(async () =>
				{
					List<PackageDTO> lstFullDetails = await apiClient.GetAsync<PackageDTO>(Controller, null, null, null, true, cultureCode);
					sessionDataService.SetPackages(lstFullDetails);
				});
			}
			else if (skip == null && take == null)
			{
				sessionDataService.SetPackages(lst);
			}
		}

		return lst;
	}

	public async Task<PackageDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string cultureCode = null)
	{
		PackageDTO package = sessionDataService.GetPackage(entityId);
		if (package == null)
		{
			package = await apiClient.GetByIdAsync<PackageDTO>(entityId, Controller, null, loadReferences, cultureCode);
			// This follows the same pattern as GetAsync but for one id. A light reply is returned
			// and later replaced in the cache by a full fetch in the background, while a full
			// reply is cached at once.
			if (!loadReferences)
			{
				var task = Task.Run(async () =>
				{
					PackageDTO productFullInfo = await apiClient.GetByIdAsync<PackageDTO>(entityId, Controller, null, true, cultureCode);
					sessionDataService.SetPackage(productFullInfo);
				});
			}
			else
			{
				sessionDataService.SetPackage(package);
			}
		}

		return package;
	}

	public async Task<PackageDTO> PutAsync(Guid entityId, PackageDTO entityDTO, string cultureCode = null)
	{
		PackageDTO package = await apiClient.PutAsync<PackageDTO>(entityId, entityDTO, Controller, null, cultureCode);
		// The server's reply is cached rather than the argument, so the cache holds whatever the
		// server stored.
		sessionDataService.SetPackage(package);
		
		return package;
	}

	public async Task<PackageDTO> PostAsync(PackageDTO entityDTO, string cultureCode = null)
	{
		// The named argument leaves the action name at the client's default, unlike SaveAsync,
		// which names its action. Both methods cache the reply.
		PackageDTO package = await apiClient.PostAsync<PackageDTO>(entityDTO, Controller, cultureCode: cultureCode);
		sessionDataService.SetPackage(package);
        
        return package;
    }

	public override async Task DeleteAsync(Guid entityId)
	{
		// Dropping the entry first means the next GetByIdAsync for this id asks the server rather
		// than returning the deleted package.
		sessionDataService.RemovePackage(entityId);

		await apiClient.DeleteAsync(entityId, Controller);
	}

	/// <summary>
	/// This lookup and every one below it bypass the session copy, neither reading nor updating it.
	/// </summary>
	public async Task<List<int>> GetAllPackageNumbers(string cultureCode = null)
	{
		return await apiClient.GetForAsync<int>(Controller, "GetAllPackageNumbers", cultureCode);
	}

	public async Task<List<PackageDTO>> GetCurrentlyValidAsync(string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, "valid", cultureCode);
	}

	public async Task<List<PackageDTO>> GetForPackageImageAsync(Guid iconImageId, string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, $"packageImage/{iconImageId}", cultureCode);
	}

	public async Task<List<PackageDTO>> GetForPackageValidityPeriodAsync(Guid packageValidationPeriodId, string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, $"packageValidationPeriod/{packageValidationPeriodId}", cultureCode);
	}

    public async Task<List<PackageDTO>> GetForArrivalDayRestrictionAsync(Guid arrivalDayRestrictionId, string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, $"arrivalDayRestriction/{arrivalDayRestrictionId}", cultureCode);
	}

	public async Task<List<PackageDTO>> GetForCategoryRestrictionAsync(Guid categoryRestrictionId, string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, $"packageCategoryRestriction/{categoryRestrictionId}", cultureCode);
	}

	public async Task<List<PackageDTO>> GetForPackageItemAsync(Guid packageItemtId, string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, $"packageItem/{packageItemtId}", cultureCode);
	}

	public async Task<List<PackageDTO>> GetForPackageChildAsync(Guid packageChildId, string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, $"packageChild/{packageChildId}", cultureCode);
	}

	public async Task<PackageDTO> SaveAsync(PackageDTO packageDTO, string cultureCode = null)
	{
		PackageDTO package = await apiClient.PostAsync<PackageDTO>(packageDTO, Controller, "SaveAsync", cultureCode);
		sessionDataService.SetPackage(package);

		return package;
    }

    public async Task<List<PackageDTO>> GetServicePackageForIBE(string cultureCode = null)
    {
        return await apiClient.GetForAsync<PackageDTO>(Controller, "ServicePackageForIBE", cultureCode);
    }

	public async Task<List<PackageDTO>> GetByPackageTypeAsync(string packageType, bool loadReferences = false, string cultureCode = null)
	{
		return await apiClient.GetForAsync<PackageDTO>(Controller, $"GetByPackageType/{packageType}", cultureCode);
	}
}
