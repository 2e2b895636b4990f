using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.DTOs.AdministrationModule.RemoteLogger;

namespace DORLELIO.Shared.Core.AdministrationModule.Interfaces.RemoteLogger
{
    public interface IRemoteLoggerProxy : IEntityProxy<RemoteLoggerDTO>
    {
        public Task PostAsync(List<RemoteLoggerDTO> entityDTOs, string cultureCode = null);
    }
}
