/*
 * Turns a registration code into forwarding information by calling the gateway's "Hotel" endpoint
 * with the code sent in a request header. Any non-success status becomes a
 * RegistrationCodeNotValid error that carries the response body. A success body is deserialized
 * with Newtonsoft.Json and wrapped as a success result.
 */
using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.ErrorCodes.AdministrationModule;
using DORLELIO.Shared.Core.Interfaces.Gateway;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Proxies
{
    /// <summary>
    /// Uses the named "DORLELIO.Gateway" client, so the base address comes from that client's
    /// registration.
    /// </summary>
    public class HotelGatewayProxy : IHotelGatewayProxy
    {
        private readonly HttpClient httpClient;

        public HotelGatewayProxy(IHttpClientFactory httpClientFactory)
        {
            this.httpClient = httpClientFactory.CreateClient("DORLELIO.Gateway");
        }

        public async Task<DORLELIOResult<ForwardingInformationDTO>> GetForwardingInformationForRegistrationCode(string registrationCode)
        {
            string xKeyName = "x-key-registrationcode";
            // HttpHeaders.Add would append a second value to an existing header, so the old code
            // is removed first. The header stays on the client's defaults after the call and is
            // replaced on the next one.
            if (httpClient.DefaultRequestHeaders.Contains(xKeyName))
            {
                httpClient.DefaultRequestHeaders.Remove(xKeyName);
            }
            httpClient.DefaultRequestHeaders.Add(xKeyName, registrationCode);
            var response = await httpClient.GetAsync("Hotel");
            var content = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                return AdministrationModuleErrors.RegistrationCodeNotValid.ToDORLELIOResult<ForwardingInformationDTO>(new[] { content });
            }
            return JsonConvert.DeserializeObject<ForwardingInformationDTO>(content).ToDORLELIOSuccess();
        }
    }
}
