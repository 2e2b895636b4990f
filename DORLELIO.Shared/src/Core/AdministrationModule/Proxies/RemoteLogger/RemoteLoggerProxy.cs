/*
 * Sends batches of remote-logger DTOs to the "Administration/RemoteLogger" route through the API
 * client. The client is the same one passed to the generic proxy base.
 */
using DORLELIO.Shared.Core.AdministrationModule.Interfaces.RemoteLogger;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.DTOs.AdministrationModule.RemoteLogger;
using DORLELIO.Shared.Core.Shared.Interfaces;


namespace DORLELIO.Shared.Core.AdministrationModule.Proxies.RemoteLogger
{    
    public class RemoteLoggerProxy : DORLELIOProxyBase<RemoteLoggerDTO>, IRemoteLoggerProxy
    {
        public override string Controller { get; set; } = "Administration/RemoteLogger";

        private readonly IPMSApiClient client;

        public RemoteLoggerProxy(IPMSApiClient client) : base(client)
        {
            this.client = client;
        }

        /// <summary>
        /// Posts the whole list in a single request and awaits it. The response is not returned, so
        /// callers learn only of completion or an exception.
        /// </summary>
        public async Task PostAsync(List<RemoteLoggerDTO> entityDTOs, string cultureCode = null)
        {
            await client.PostAsync<List<RemoteLoggerDTO>>(entityDTOs, Controller, cultureCode: cultureCode);
        }

    }
}
