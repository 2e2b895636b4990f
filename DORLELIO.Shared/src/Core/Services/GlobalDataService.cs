using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System.Collections.Concurrent;

namespace DORLELIO.Shared.Core.Services
{
    /// <summary>
    /// Global data through IGlobalDataProxy: a value read by key is kept and served again until
    /// renewInSession asks for a new read; the nations are loaded on first use and kept.
    /// </summary>
    public class GlobalDataService : IGlobalDataService
    {
        private readonly IGlobalDataProxy globalDataProxy;
        private readonly ConcurrentDictionary<string, string?> values = new();
        private List<GlobalDataDTO>? nations;

        public GlobalDataService(IGlobalDataProxy globalDataProxy)
        {
            this.globalDataProxy = globalDataProxy;
        }

        public async Task<string?> ReadByKeyAsync(string key, bool renewInSession = false)
        {
            if (renewInSession || !values.TryGetValue(key, out var value))
            {
                value = (await globalDataProxy.GetByKeyAsync(key, renewInSession))?.Value;
                values[key] = value;
            }
            return value;
        }

        /// <summary>
        /// The value kept from an earlier ReadByKeyAsync, or null when none was read.
        /// </summary>
        public string? ReadByKey(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }

        /// <summary>
        /// The validation attributes call this synchronously, so the first load waits for the proxy.
        /// </summary>
        public List<GlobalDataDTO> ReadNations()
        {
            return nations ??= Task.Run(() => globalDataProxy.GetNationsAsync()).GetAwaiter().GetResult() ?? new List<GlobalDataDTO>();
        }
    }
}
