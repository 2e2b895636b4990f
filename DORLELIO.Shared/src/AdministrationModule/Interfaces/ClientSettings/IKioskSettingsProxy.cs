using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.KioskClientSettings;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings
{
    /// <summary>
    /// Proxy for kiosk settings. A kiosk is not tied to a realm, so the lookups below search across
    /// realms.
    /// </summary>
    public interface IKioskSettingsProxy : IEntityProxy<KioskSettingsDTO>
    {
        Task<KioskSettingsDTO> SaveAsync(KioskSettingsDTO entityDTO, string cultureCode = null);

        /// <summary>
        /// Gets the <see cref="KioskEntitySettingsDTO"/> configured for a Kiosk. 
        /// These Settings will include the corresponding <see cref="Client"/> and <see cref="Hotel"/> settings.
        /// Since a Kiosk is not bound to a specific Realm on creation, the Realm needs to be determined dynamically,
        /// If multiple settings are found with the same KioskId configured, the search will end after the first such entry was found.
        /// </summary>
        /// <param name="kioskId">Id of the Kiosk to fetch settings for</param>
        /// <returns>a <see cref="KioskEntitySettingsDTO"/> instance</returns>
        Task<KioskEntitySettingsDTO> GetKioskEntitySettingsAsync(Guid kioskId);

        /// <summary>
        /// Gets the <see cref="KioskEntitySettingsDTO"/> configured for a Kiosk. 
        /// These Settings will include the corresponding <see cref="Client"/> and <see cref="Hotel"/> settings.
        /// Since a Kiosk is not bound to a specific Realm on creation, the Realm needs to be determined dynamically,
        /// If multiple settings are found with the same Registration Code configured, the search will end after the first such entry was found.
        /// </summary>
        /// <param name="registrationCode">Registration Code of the Kiosk to fetch settings for</param>
        /// <returns>a <see cref="DORLELIOResult{T}"/> instance, containing <see cref="KioskEntitySettingsDTO"/> instance as value, if the settings were found.</returns>
        Task<DORLELIOResult<KioskEntitySettingsDTO>> GetKioskEntitySettingsForRegistrationCodeAsync(string registrationCode);
    }
}
