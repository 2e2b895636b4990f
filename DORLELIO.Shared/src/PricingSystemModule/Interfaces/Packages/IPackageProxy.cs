using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;

#nullable enable
namespace DORLELIO.Shared.PricingSystemModule.Interfaces.Packages
{
    /// <summary>
    /// Defines the method that packages must implement
    /// </summary>
    public interface IPackageProxy: Core.Interfaces.IEntityProxy<PackageDTO>
    {
        /// <summary>
        /// Returns a list of all Package numbers currently existing in the system.
        /// </summary>
        /// <returns>List<int> - Package numbers</returns>
        Task<List<int>> GetAllPackageNumbers(string? cultureCode = null);

        /// <summary>
        /// Returns a list of Packages for the given Arrival Day restriction
        /// </summary>
        /// <param name="packageId">Id of an arrival day restriction</param>
        /// <returns>List of packages</returns>
        Task<List<PackageDTO>> GetForArrivalDayRestrictionAsync(Guid packageId, string? cultureCode = null);

        /// <summary>
        /// Returns a list of Packages for the given Package Item
        /// </summary>
        /// <param name="packageItemtId">Id of a Package Item</param>
        /// <returns>List of packages</returns>
        Task<List<PackageDTO>> GetForPackageItemAsync(Guid packageItemtId, string? cultureCode = null);

        /// <summary>
        /// Returns a list of Packages for the given Package Child
        /// </summary>
        /// <param name="packageChildId">Id of a package child</param>
        /// <returns>List of packages</returns>
        Task<List<PackageDTO>> GetForPackageChildAsync(Guid packageChildId, string? cultureCode = null);
        
        /// <summary>
        /// Returns a list of Packages for the given validity period
        /// </summary>
        /// <param name="packageValidationPeriodId">Id of a package validity Period</param>
        /// <returns>List of packages</returns>
        Task<List<PackageDTO>> GetForPackageValidityPeriodAsync(Guid packageValidationPeriodId, string? cultureCode = null);

        /// <summary>
        /// Returns a list of Packages which are currently valid
        /// </summary>
        /// <returns>List of packages</returns>
        Task<List<PackageDTO>> GetCurrentlyValidAsync(string? cultureCode = null);
        
        /// <summary>
        /// Saves the package
        /// </summary>
        /// <param name="packageDTO"></param>
        /// <returns></returns>
        Task<PackageDTO> SaveAsync(PackageDTO packageDTO, string? cultureCode = null);

        /// <summary>
        /// Returns the packages offered as services for IBE, localized to cultureCode when given.
        /// Unlike the other list getters here, the name has no Async suffix, yet it is awaited the
        /// same way. Callers should not assume any filter beyond what the implementation applies,
        /// since the interface states none. Null cultureCode leaves localization to the
        /// implementation's default, as in every other method of this proxy. The result may be an
        /// empty list when no package qualifies.
        /// </summary>
        Task<List<PackageDTO>> GetServicePackageForIBE(string? cultureCode = null);

        /// <summary>
        /// Get a list of packages for the given package type
        /// </summary>
        /// <param name="packageType">Type of the package to get packages for</param>
        /// <param name="loadReferences">Indicates, if references referenced that are relevant for displaying a package should be loaded.  If set to false, only the package itself is loaded.</param>
        /// <param name="cultureCode">Language to return typed values in, if available</param>
        /// <returns>List of packages for the given type</returns>
        Task<List<PackageDTO>> GetByPackageTypeAsync(string packageType, bool loadReferences = false, string? cultureCode = null);

    }
}
