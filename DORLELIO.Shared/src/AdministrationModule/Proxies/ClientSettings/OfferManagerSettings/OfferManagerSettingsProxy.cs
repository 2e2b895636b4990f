/*
 * Proxy for the OfferManagerSettings endpoints of the administration API. It follows the same
 * pattern as the IBE settings proxy: it loads settings by hotel, saves them and checks a name,
 * each call sent through the shared client with this controller route.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings.OfferManagerSettings;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.OfferManagerSettings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings.OfferManagerSettings
{
    public class OfferManagerSettingsProxy : DORLELIOProxyBase<OfferManagerSettingsDTO>, IOfferManagerSettingsProxy
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = "administration/OfferManagerSettings";

        public OfferManagerSettingsProxy(IPMSApiClient client, ILogger<IOfferManagerSettingsProxy> logger) : base(client)
        {
            this.client = client;
        }

        public async Task<OfferManagerSettingsDTO> GetForHotelIdAsync(Guid hotelId, bool loadReferences = false, string
        cultureCode = default)
        {
            // The hotel's Guid goes through the by-id call with the HotelId action, so callers
            // pass a hotel Id, not the Id of a settings record.
            return await client.GetByIdAsync<OfferManagerSettingsDTO>(hotelId, this.Controller, "HotelId", loadReferences, cultureCode);
        }
        public async Task<OfferManagerSettingsDTO> SaveAsync(OfferManagerSettingsDTO entityDTO, string cultureCode = default)
        {
            // The action name comes from nameof and is "SaveAsync", so the method name and the
            // server route have to stay the same.
            return await client.PostAsync<OfferManagerSettingsDTO>(entityDTO, this.Controller, nameof(SaveAsync), cultureCode);
        }

        public async Task<DORLELIOResult<string>> CheckNameExists(OfferManagerSettingsDTO entityDTO, string cultureCode = default)
        {
            // Sends the full settings object to CheckName and returns the server's DORLELIOResult
            // of string as it comes.
            return await client.PostAsync<DORLELIOResult<string>>(entityDTO, this.Controller, "CheckName", cultureCode);
        }
    }
}
