using DORLELIO.Shared.Core.DTOs.Shared;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Interfaces
{
    /// <summary>
    /// Proxy for diagnostics endpoints
    /// </summary>
    public interface IDiagnosticsProxy
    {
        /// <summary>
        /// Checks if the client and service layer in general is alive
        /// </summary>
        /// <returns></returns>
        Task<DORLELIOResult> IsAliveAsync();

        /// <summary>
        /// Checks if the client and service layer in general is alive and returns a string containing diagnostics data
        /// </summary>
        /// <returns></returns>
        Task<DORLELIOResult> GetAliveAsync();
    }
}
