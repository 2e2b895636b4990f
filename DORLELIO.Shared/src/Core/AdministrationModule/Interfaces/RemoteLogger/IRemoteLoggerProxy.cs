using DORLELIO.Shared.Core.Shared.DTOs.AdministrationModule.RemoteLogger;

namespace DORLELIO.Shared.Core.AdministrationModule.Interfaces.RemoteLogger
{
    public interface IRemoteLoggerProxy
    {
        /// <summary>
        /// Sends a batch of log entries to the remote logger.
        /// </summary>
        Task PostAsync(List<RemoteLoggerDTO> entityDTOs, string cultureCode = null);
    }
}
