using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.KeyModule.Interfaces;
using Galbelix.Utilities.KeyService.Shared.Models;
using System.Net.Http.Json;

namespace DORLELIO.Shared.KeyModule.Proxies;

/// <summary>
/// Sends every key-card job to the local carrier as a JSON POST under "keys/&lt;action&gt;" and
/// returns the carrier's reply deserialized as-is.
/// </summary>
public class LocalCarrierKeyProxy : ILocalCarrierKeyProxy
{
    private const string CONTROLLER = "keys";

    private readonly HttpClient httpClient;

    public LocalCarrierKeyProxy(IHttpClientFactory httpClientFactory)
    {
        // The named client "DORLELIO.LocalCarrier" must be registered with a base address, because
        // every request here uses a relative path.
        httpClient = httpClientFactory.CreateClient("DORLELIO.LocalCarrier");
    }

    /// <summary>
    /// Cancels the task asynchronous.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public Task<DORLELIOResult<CancelTaskResponse>> CancelTaskAsync(CancelTaskRequest request)
    {
        return PostAsync<CancelTaskRequest, DORLELIOResult<CancelTaskResponse>>(request, GenerateUri(CONTROLLER, "CancelTask"));
    }

    /// <summary>
    /// Copies the key asynchronous.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public Task<DORLELIOResult<CopyKeyResponse>> CopyKeyAsync(CopyKeyRequest request)
    {
        return PostAsync<CopyKeyRequest, DORLELIOResult<CopyKeyResponse>>(request, GenerateUri(CONTROLLER, "CopyKey"));
    }

    /// <summary>
    /// Creates the key asynchronous.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public Task<DORLELIOResult<CreateKeyResponse>>CreateKeyAsync(CreateKeyRequest request)
    {
        return PostAsync<CreateKeyRequest, DORLELIOResult<CreateKeyResponse>>(request, GenerateUri(CONTROLLER, "CreateKey"));
    }

    /// <summary>
    /// Deletes the key asynchronous.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public Task<DORLELIOResult<DeleteKeyResponse>> DeleteKeyAsync(DeleteKeyRequest request)
    {
        return PostAsync<DeleteKeyRequest, DORLELIOResult<DeleteKeyResponse>>(request, GenerateUri(CONTROLLER, "DeleteKey"));
    }

    /// <summary>
    /// Reads the key asynchronous.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public Task<DORLELIOResult<ReadKeyResponse>> ReadKeyAsync(ReadKeyRequest request)
    {
        return PostAsync<ReadKeyRequest, DORLELIOResult<ReadKeyResponse>>(request, GenerateUri(CONTROLLER, "ReadKey"));
    }




    /// <summary>
    /// Posts the asynchronous.
    /// </summary>
    /// <typeparam name="TRequest">The type of the request.</typeparam>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    /// <param name="request">The request.</param>
    /// <param name="uri">The URI.</param>
    /// <returns></returns>
    protected async Task<TResult> PostAsync<TRequest, TResult>(TRequest request, string uri)
        where TResult : new()
    {
        // The status code is never checked, so an error response is still handed to GetResult and
        // deserialized like a success.
        var response = await httpClient.PostAsJsonAsync(uri, request);
        return await GetResult<TResult>(response);
    }

    /// <summary>
    /// Gets the asynchronous.
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    /// <param name="uri">The URI.</param>
    /// <returns></returns>
    protected async Task<TResult> GetAsync<TResult>(string uri)
        where TResult : new()
    {
        // GetFromJsonAsync throws on a non-success status, unlike PostAsync, which reads the body
        // regardless of status.
        return await httpClient.GetFromJsonAsync<TResult>(uri);
    }

    /// <summary>
    /// Gets the result.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="response">The response.</param>
    /// <returns></returns>
    protected async Task<T> GetResult<T>(HttpResponseMessage response)
            where T : new()
    {
        // Reading the body as text first lets Newtonsoft.Json do the deserialization instead of
        // System.Text.Json.
        var result = await response.Content.ReadAsStringAsync();
        // New settings are built on each call; ignoring reference loops only matters if the reply
        // object graph refers back to itself.
        var serializerSettings = new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
        // An empty body deserializes to null despite the new() constraint, so callers may receive
        // null.
        return JsonConvert.DeserializeObject<T>(result, serializerSettings);
    }

    /// <summary>
    /// Generates the URI.
    /// </summary>
    /// <param name="controller">The controller.</param>
    /// <param name="endpoint">The endpoint.</param>
    /// <returns></returns>
    private static string GenerateUri(string? controller, string? endpoint)
    {
        // A null controller interpolates to an empty string; with a null endpoint the result is
        // just the controller, e.g. ("keys", null) gives "keys".
        var uri = $"{controller}";

        // With endpoint "ReadKey" the path becomes "keys/ReadKey", resolved against the client's
        // base address.
        if (endpoint != null)
            uri += $"/{endpoint}";
        return uri;
    }
}
