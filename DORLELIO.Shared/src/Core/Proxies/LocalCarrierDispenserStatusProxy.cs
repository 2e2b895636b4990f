/*
 * Fetches the current dispenser status from the local service with a GET to
 * "dispenserstatus/getcurrentdispenserstatus", relative to the named client's base address.
 * GetAsync sends the request, and GetResult reads the whole body as a string and deserializes it
 * with Newtonsoft.Json whatever the HTTP status code.
 */
using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using Galbelix.Utilities.Dispenser.Shared.Enums;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Proxies
{
    /// <summary>
    /// Reads dispenser status from the local service through the named "DORLELIO.LocalCarrier" client.
    /// </summary>
    public class LocalCarrierDispenserStatusProxy : ILocalCarrierDispenserStatusProxy
    {
        private readonly HttpClient httpClient;

        public LocalCarrierDispenserStatusProxy(IHttpClientFactory httpClientFactory)
        {
            this.httpClient = httpClientFactory.CreateClient("DORLELIO.LocalCarrier");
        }

        public Task<DORLELIOResult<DispenserNotificationEvent>> GetCurrentDispenserStatusAsync()
        {
            return this.GetAsync<DORLELIOResult<DispenserNotificationEvent>>(GenerateUri("dispenserstatus", "getcurrentdispenserstatus"));
        }

        /// <summary>
        /// The new() constraint requires TResult to have a public parameterless constructor, so the
        /// wrapped DORLELIOResult type must provide one.
        /// </summary>
        protected async Task<TResult> GetAsync<TResult>(string uri) where TResult : new()
        {
            var response = await this.httpClient.GetAsync(uri);
            return await GetResult<TResult>(response);
        }

        protected async Task<T> GetResult<T>(HttpResponseMessage response) where T : new()
        {
            var content = await response.Content.ReadAsStringAsync();
            var settings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            return JsonConvert.DeserializeObject<T>(content, settings);
        }

        /// <summary>
        /// Joins controller and endpoint with a slash: ("dispenserstatus",
        /// "getcurrentdispenserstatus") gives "dispenserstatus/getcurrentdispenserstatus". A null
        /// controller becomes empty, and a null endpoint leaves the controller alone.
        /// </summary>
        private static string GenerateUri(string controller, string? endpoint)
        {
            string result = controller ?? "";
            if (endpoint != null)
            {
                result += "/" + endpoint;
            }
            return result;
        }
    }
}
