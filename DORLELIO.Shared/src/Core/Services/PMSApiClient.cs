/*
 * Turns the typed calls of IPMSApiClient into HTTP requests. Each public method chooses a verb and
 * a result shape, lets BuildUri compose the relative address and passes both to SendAsync, which
 * attaches the stored headers, sends, checks the status and deserializes the body. The header
 * values and the GetByIdAsync cache belong to the instance and are shared by all of its calls, so
 * the Set methods have to run before the requests that need those headers. The methods ending in
 * For return lists.
 */
using DORLELIO.Shared.Core.Shared.Interfaces;
using System.Collections.Concurrent;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace DORLELIO.Shared.Core.Services
{
    /// <summary>
    /// IPMSApiClient over an HttpClient whose BaseAddress points at the back-office Web API. The
    /// route is controller[/endpoint][/entityId]; skip, take, loadReferences and cultureCode go in
    /// the query. Bodies and results are JSON with the System.Text.Json web defaults, the library
    /// whose attributes the DTOs carry. Hotel, user, device, permissions and request source are
    /// sent as headers with every request once set. A failing status throws HttpRequestException.
    /// </summary>
    public class PMSApiClient : IPMSApiClient
    {
        /// <summary>
        /// Created once for all instances; the Web defaults write camelCase names and read property
        /// names case-insensitively.
        /// </summary>
        private static readonly JsonSerializerOptions jsonOptions = new(JsonSerializerDefaults.Web);

        private readonly HttpClient httpClient;
        /// <summary>
        /// Maps a header name to its value; a second Set call for the same name replaces the first
        /// value, and the concurrent map allows setting while SendAsync enumerates.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> headers = new();
        /// <summary>
        /// Keyed by hotel, result type and full uri; nothing here removes an entry, and null
        /// results are stored like any other.
        /// </summary>
        private readonly ConcurrentDictionary<string, object?> cache = new();

        public PMSApiClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public void SetHotelId(Guid hotelId) => headers["HotelId"] = hotelId.ToString();

        /// <summary>
        /// Stores the given Guid as the UserId header.
        /// </summary>
        public void SetUserId(Guid hotelId) => headers["UserId"] = hotelId.ToString();

        public void SetDeviceId(Guid deviceId) => headers["DeviceId"] = deviceId.ToString();

        public void SetPermissions(string permissions) => headers["Permissions"] = permissions;

        /// <summary>
        /// Requests from this client come from the DORLELIO front end (RequestSource.DORLELIO).
        /// </summary>
        public void SetRequestSource() => headers["RequestSource"] = "DORLELIO";

        /// <summary>
        /// Sends no paging values and no loadReferences flag; the body is read as a list of T.
        /// </summary>
        public Task<List<T>?> GetForAsync<T>(string controller, string? endpoint = null, string? cultureCode = null) where T : new()
        {
            return SendAsync<List<T>>(HttpMethod.Get, BuildUri(controller, endpoint, null, null, null, null, cultureCode), null, default);
        }

        /// <summary>
        /// loadReferences is always put in the query here, as false by default, whereas skip and
        /// take appear only when given.
        /// </summary>
        public Task<List<T>?> GetAsync<T>(string controller, string? endpoint = null, int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null) where T : new()
        {
            return SendAsync<List<T>>(HttpMethod.Get, BuildUri(controller, endpoint, null, skip, take, loadReferences, cultureCode), null, default);
        }

        /// <summary>
        /// With fromCache, an earlier result of the same request for the same hotel is returned
        /// without a new request.
        /// </summary>
        public async Task<T?> GetByIdAsync<T>(object entityId, string controller, string? endpoint = null, bool loadReferences = true, string? cultureCode = null, bool fromCache = false) where T : new()
        {
            // The same uri is the address of the request and part of the cache key.
            var uri = BuildUri(controller, endpoint, entityId, null, null, loadReferences, cultureCode);
            if (!fromCache)
            {
                return await SendAsync<T>(HttpMethod.Get, uri, null, default);
            }
            // With no HotelId header set, hotelId is null and the key begins with "|". Example:
            // hotel H, ReservationDTO and id 7 give
            // "H|DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations.ReservationDTO|Reservation/7?loadReferences=true".
            headers.TryGetValue("HotelId", out var hotelId);
            var key = $"{hotelId}|{typeof(T).FullName}|{uri}";
            if (cache.TryGetValue(key, out var cached))
            {
                // A stored null is returned as null as well, without a new request.
                return (T?)cached;
            }
            var result = await SendAsync<T>(HttpMethod.Get, uri, null, default);
            cache[key] = result;
            return result;
        }

        public Task<T?> PostAsync<T>(object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null, CancellationToken? cancellationToken = null) where T : new()
        {
            // The body is serialized with the shared options; a missing token becomes default,
            // which never cancels.
            return SendAsync<T>(HttpMethod.Post, BuildUri(controller, endpoint, null, null, null, null, cultureCode), JsonContent.Create(entityDTO, options: jsonOptions), cancellationToken ?? default);
        }

        /// <summary>
        /// Same as the PostAsync above, except that loadReference is written into the query.
        /// </summary>
        public Task<T?> PostAsync<T>(object? entityDTO, string controller, bool loadReference, string? endpoint = null, string? cultureCode = null, CancellationToken? cancellationToken = null) where T : new()
        {
            return SendAsync<T>(HttpMethod.Post, BuildUri(controller, endpoint, null, null, null, loadReference, cultureCode), JsonContent.Create(entityDTO, options: jsonOptions), cancellationToken ?? default);
        }

        public Task<List<T>?> PostForAsync<T>(object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null, CancellationToken? cancellationToken = null) where T : new()
        {
            return SendAsync<List<T>>(HttpMethod.Post, BuildUri(controller, endpoint, null, null, null, null, cultureCode), JsonContent.Create(entityDTO, options: jsonOptions), cancellationToken ?? default);
        }

        /// <summary>
        /// entityId goes into the path and the DTO into the body; this call takes no cancellation
        /// token.
        /// </summary>
        public Task<T?> PutAsync<T>(object entityId, object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null) where T : new()
        {
            return SendAsync<T>(HttpMethod.Put, BuildUri(controller, endpoint, entityId, null, null, null, cultureCode), JsonContent.Create(entityDTO, options: jsonOptions), default);
        }

        public Task<List<T>?> PutForAsync<T>(object? entityDTO, string controller, string? endpoint = null, string? cultureCode = null) where T : new()
        {
            return SendAsync<List<T>>(HttpMethod.Put, BuildUri(controller, endpoint, null, null, null, null, cultureCode), JsonContent.Create(entityDTO, options: jsonOptions), default);
        }

        public async Task DeleteAsync(object entityId, string controller, string? endpoint = null)
        {
            // Any response body is read as object and discarded; only the status matters.
            await SendAsync<object>(HttpMethod.Delete, BuildUri(controller, endpoint, entityId, null, null, null, null), null, default);
        }

        /// <summary>
        /// controller[/endpoint][/entityId], then the given query values; an endpoint that already
        /// holds a query keeps it and the values are appended to it.
        /// </summary>
        private static string BuildUri(string controller, string? endpoint, object? entityId, int? skip, int? take, bool? loadReferences, string? cultureCode)
        {
            var path = controller;
            var query = new List<string>();
            if (!string.IsNullOrEmpty(endpoint))
            {
                // Example: endpoint "search?from=1" with skip 0 becomes
                // "controller/search?from=1&skip=0", because the endpoint's own query is added to
                // the list first.
                var queryStart = endpoint.IndexOf('?');
                if (queryStart >= 0)
                {
                    query.Add(endpoint[(queryStart + 1)..]);
                    endpoint = endpoint[..queryStart];
                }
                path += "/" + endpoint;
            }
            if (entityId is not null)
            {
                // InvariantCulture keeps the id's text independent of the current culture, and
                // escaping keeps a "/" inside the id from splitting the path.
                path += "/" + Uri.EscapeDataString(Convert.ToString(entityId, CultureInfo.InvariantCulture)!);
            }
            if (skip.HasValue)
            {
                query.Add($"skip={skip.Value}");
            }
            if (take.HasValue)
            {
                query.Add($"take={take.Value}");
            }
            if (loadReferences.HasValue)
            {
                // Written in lowercase by hand, since bool.ToString() gives "True" and "False".
                query.Add($"loadReferences={(loadReferences.Value ? "true" : "false")}");
            }
            if (!string.IsNullOrEmpty(cultureCode))
            {
                query.Add($"cultureCode={Uri.EscapeDataString(cultureCode)}");
            }
            // Parts appear in the order endpoint query, skip, take, loadReferences, cultureCode.
            return query.Count == 0 ? path : path + "?" + string.Join("&", query);
        }

        private async Task<T?> SendAsync<T>(HttpMethod method, string uri, HttpContent? content, CancellationToken cancellationToken)
        {
            // Disposing the request also disposes the JSON content attached to it.
            using var request = new HttpRequestMessage(method, uri) { Content = content };
            foreach (var header in headers)
            {
                // Added to each message, so a header set between two calls takes effect from the
                // next request on.
                request.Headers.Add(header.Key, header.Value);
            }
            using var response = await httpClient.SendAsync(request, cancellationToken);
            // Throws before the body is read, so an error response is never deserialized.
            response.EnsureSuccessStatusCode();
            var body = await response.Content.ReadAsStringAsync(cancellationToken);
            // An empty body is a call that returns nothing.
            return string.IsNullOrWhiteSpace(body) ? default : JsonSerializer.Deserialize<T>(body, jsonOptions);
        }
    }
}
