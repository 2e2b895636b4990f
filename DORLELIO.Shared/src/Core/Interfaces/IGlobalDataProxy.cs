using DORLELIO.Shared.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DORLELIO.Shared.Core.Interfaces
{
    /// <summary>
    /// Access to global data by key.
    /// </summary>
    public interface IGlobalDataProxy
    {
        /// <summary>
        /// Get global data by key cached in session if available
        /// </summary>
        /// <param name="key"></param>
        /// <param name="renewInSession">Force to load from server and save to session again</param>
        /// <returns></returns>
        Task<GlobalDataDTO> GetByKeyAsync(string key, bool renewInSession = false);

        /// <summary>
        /// Get nations
        /// </summary>
        /// <returns></returns>
        Task<List<GlobalDataDTO>> GetNationsAsync();
    }
}
