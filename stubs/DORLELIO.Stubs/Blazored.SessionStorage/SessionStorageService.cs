// Stand-in for Blazored.SessionStorage's session storage service (not served by any registry here):
// the browser's sessionStorage through IJSRuntime, values as JSON text. Register it as
// ISessionStorageService (scoped) in the host.
using System.Text.Json;
using Microsoft.JSInterop;

namespace Blazored.SessionStorage;

public class SessionStorageService : ISessionStorageService
{
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    private readonly IJSRuntime jsRuntime;

    public SessionStorageService(IJSRuntime jsRuntime)
    {
        this.jsRuntime = jsRuntime;
    }

    public async ValueTask<bool> ContainKeyAsync(string key)
    {
        // sessionStorage.getItem gives null only for a key that is not there.
        return await GetItemAsStringAsync(key) != null;
    }

    public async ValueTask<T> GetItemAsync<T>(string key)
    {
        var data = await GetItemAsStringAsync(key);
        if (data == null)
        {
            return default;
        }

        try
        {
            return JsonSerializer.Deserialize<T>(data, JsonOptions);
        }
        catch (JsonException) when (typeof(T) == typeof(string))
        {
            // Written with SetItemAsStringAsync, so the text is the value itself.
            return (T)(object)data;
        }
    }

    public ValueTask<string> GetItemAsStringAsync(string key)
    {
        return jsRuntime.InvokeAsync<string>("sessionStorage.getItem", key);
    }

    public ValueTask SetItemAsStringAsync(string key, string data)
    {
        return jsRuntime.InvokeVoidAsync("sessionStorage.setItem", key, data);
    }

    public async ValueTask RemoveItemsAsync(IEnumerable<string> keys)
    {
        foreach (var key in keys)
        {
            await jsRuntime.InvokeVoidAsync("sessionStorage.removeItem", key);
        }
    }
}
