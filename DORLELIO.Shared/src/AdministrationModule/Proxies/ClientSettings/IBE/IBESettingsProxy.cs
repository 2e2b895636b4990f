/*
 * Proxy for the IBESettings endpoints of the administration API. It reads settings by hotel, saves
 * them and checks a name, all through the shared client.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings.IBE;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.IBE;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings.IBE
{

    public class IBESettingsProxy : DORLELIOProxyBase<IBESettingsDTO>, IIBESettingsProxy
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = "administration/IBESettings";

        public IBESettingsProxy(IPMSApiClient client, ILogger<IBESettingsProxy> logger) : base(client)
        {
            this.client = client;
        }

        /// <summary>
        /// Uses the client's by-id call with the HotelId action, so the id given is the hotel's
        /// Guid, not the Id of a settings record.
        /// </summary>
        public async Task<IBESettingsDTO> GetForHotelIdAsync(Guid hotelId, bool loadReferences = false, string
        cultureCode = default)
        {
            return await client.GetByIdAsync<IBESettingsDTO>(hotelId, this.Controller, "HotelId", loadReferences, cultureCode);
        }
        public async Task<IBESettingsDTO> SaveAsync(IBESettingsDTO entityDTO, string cultureCode = default)
        {
            // nameof(SaveAsync) gives the action name "SaveAsync", so renaming this method changes
            // the endpoint it posts to.
            return await client.PostAsync<IBESettingsDTO>(entityDTO, this.Controller, nameof(SaveAsync), cultureCode);
        }



        public async Task<DORLELIOResult<string>> CheckNameExists(IBESettingsDTO entityDTO, string cultureCode = default)
        {
            // Posts the whole settings object to the CheckName action and returns the answer
            // wrapped in a DORLELIOResult of string, not as a plain bool.
            return await client.PostAsync<DORLELIOResult<string>>(entityDTO, this.Controller, "CheckName", cultureCode);
        }
    }
}
