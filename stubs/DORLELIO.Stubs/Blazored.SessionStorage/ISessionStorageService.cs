// Stand-in for Blazored.SessionStorage's ISessionStorageService (not served by any registry here):
// reads and writes the browser's sessionStorage.
namespace Blazored.SessionStorage;

public interface ISessionStorageService
{
    ValueTask<bool> ContainKeyAsync(string key);

    /// <summary>Reads the stored JSON as T; a string stored as plain text comes back as it is.</summary>
    ValueTask<T> GetItemAsync<T>(string key);

    ValueTask<string> GetItemAsStringAsync(string key);

    ValueTask SetItemAsStringAsync(string key, string data);

    ValueTask RemoveItemsAsync(IEnumerable<string> keys);
}
