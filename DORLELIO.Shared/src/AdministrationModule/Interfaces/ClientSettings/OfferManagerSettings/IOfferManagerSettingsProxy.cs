/*
 * Adds three settings calls to the generic entity proxy: fetch the settings object for a hotel,
 * check whether a settings name is already used, and save. Every call accepts an optional culture
 * code.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.OfferManagerSettings;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings.OfferManagerSettings
{
    /// <summary>
    /// Proxy interface for <see cref="OfferManagerSettingsDTO"/>
    /// </summary>
    public interface IOfferManagerSettingsProxy : IEntityProxy<OfferManagerSettingsDTO>
    {
        Task<OfferManagerSettingsDTO> GetForHotelIdAsync(Guid hotelId, bool loadReferences = false, string cultureCode = null);

        /// <summary>
        /// The outcome comes back inside a DORLELIOResult with a string value, not as a plain bool.
        /// </summary>
        Task<DORLELIOResult<string>> CheckNameExists(OfferManagerSettingsDTO entityDTO, string cultureCode = null);

        Task<OfferManagerSettingsDTO> SaveAsync(OfferManagerSettingsDTO entityDTO, string cultureCode = null);
    }
}
