/*
 * Talks to a local cash desk carrier service over HTTP: the constructor takes a named client from
 * the factory, AddHotelAsync posts a request as JSON, and GetResult reads the response body back
 * with Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Net.Http.Json;
using System.Text.Json;
using DORLELIO.Shared.CashDeskModule.Interfaces;
using DORLELIO.Shared.Core.DTOs.CashDeskModule.Settings;

namespace DORLELIO.Shared.CashDeskModule.Proxies;
public class LocalCashDeskCarrierProxy : ILocalCashDeskCarrierProxy
{
    private readonly HttpClient httpClient;

    public LocalCashDeskCarrierProxy(IHttpClientFactory httpClientFactory)
    {
        // Uses the named client "DORLELIO.LocalCarrier", so its base address must be configured at
        // registration for the relative paths here to resolve.
        httpClient = httpClientFactory.CreateClient("DORLELIO.LocalCarrier");
    }

    public async Task<bool> AddHotelAsync(CashDeskCarrierAddHotelRequest request)
    {
        // Serializes the request with System.Text.Json and posts it to a path relative to the
        // client's base address.
        var response = await httpClient.PostAsJsonAsync("CashDesks/AddHotel", request);
        return await GetResult<bool>(response);
    }

    /// <summary>
    /// The body is read without checking the status code, so an error response is also parsed as T.
    /// </summary>
    protected async Task<T> GetResult<T>(HttpResponseMessage response) where T : new()
    {
        var json = await response.Content.ReadAsStringAsync();
        var settings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
        var result = JsonConvert.DeserializeObject<T>(json, settings);
        return result;
    }
}
