/*
 * Client-side proxy for a hotel's guest account settings: it reads them by hotel id and posts
 * changes back, both through the shared API client against the
 * "Administration/GuestAccountSettings" route.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings
{
    public class GuestAccountSettingProxy : DORLELIOProxyBase<GuestAccountSettingsDTO>, IGuestAccountSettingProxy
    {
        public override string Controller { get; set; } = "Administration/GuestAccountSettings";

        private readonly IPMSApiClient client;
        public GuestAccountSettingProxy(IPMSApiClient client, ILogger<GuestAccountSettingProxy> logger) : base(client) { this.client = client; }

        public async Task<GuestAccountSettingsDTO> GetForHotelIdAsync(Guid hotelId, bool loadReferences = false, string? cultureCode = null)
        {
            // The hotel id itself is the lookup id, so settings are fetched per hotel rather than
            // by a settings record id; cultureCode is passed through unchanged.
            return await client.GetByIdAsync<GuestAccountSettingsDTO>(hotelId, Controller, null, true, cultureCode);
        }

        public async Task<GuestAccountSettingsDTO> SaveAsync(GuestAccountSettingsDTO entityDTO, string? cultureCode = null)
        {
            // nameof(SaveAsync) sends the literal action name "SaveAsync", so renaming this method
            // changes the endpoint it posts to.
            return await client.PostAsync<GuestAccountSettingsDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
        }
    }
}
