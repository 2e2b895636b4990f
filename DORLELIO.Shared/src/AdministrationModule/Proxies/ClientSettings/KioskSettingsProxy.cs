/*
 * Client-side proxy for kiosk settings on the "Administration/KioskSettings" route: it saves a
 * settings record and fetches per-kiosk entity settings, either by kiosk id or by registration
 * code, all through the shared API client.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.KioskClientSettings;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings;

public class KioskSettingsProxy : DORLELIOProxyBase<KioskSettingsDTO>, IKioskSettingsProxy
{
    public override string Controller { get; set; } = "Administration/KioskSettings";

    private readonly IPMSApiClient client;
    public KioskSettingsProxy(IPMSApiClient client, ILogger<KioskSettingsProxy> logger) : base(client) { this.client = client; }

    /// <summary>
    /// Saves the Kiosksetting.
    /// </summary>
    /// <param name="entityDTO"></param>
    /// <param name="cultureCode"></param>
    /// <returns></returns>
    public async Task<KioskSettingsDTO> SaveAsync(KioskSettingsDTO entityDTO, string? cultureCode = null)
    {
        // The action name comes from nameof and is the string "SaveAsync", so renaming the method
        // would also retarget the post.
        return await client.PostAsync<KioskSettingsDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
    }

    /// <summary>
    /// Gets the KioskEntitySettings.
    /// </summary>
    /// <param name="kioskId"></param>
    /// <returns></returns>
    public async Task<KioskEntitySettingsDTO> GetKioskEntitySettingsAsync(Guid kioskId)
    {
        // Unlike SaveAsync, the action names here are string literals, so they stay the same even
        // if these methods are renamed; the kiosk id is used as the lookup id.
        return await client.GetByIdAsync<KioskEntitySettingsDTO>(kioskId, Controller, "GetKioskEntitySettings", true);
    }

    /// <summary>
    /// Gets the KioskEnitySettingsForRegistrationCode
    /// </summary>
    /// <param name="registrationCode"></param>
    /// <returns></returns>
    public async Task<DORLELIOResult<KioskEntitySettingsDTO>> GetKioskEntitySettingsForRegistrationCodeAsync(string registrationCode)
    {
        // The registration code is passed as the id, and the response is read into the
        // DORLELIOResult wrapper instead of the bare DTO, so callers get the wrapper and unwrap
        // the settings themselves.
        return await client.GetByIdAsync<DORLELIOResult<KioskEntitySettingsDTO>>(registrationCode, Controller, "GetKioskEntitySettingsForRegistrationCode", true);
    }
}
