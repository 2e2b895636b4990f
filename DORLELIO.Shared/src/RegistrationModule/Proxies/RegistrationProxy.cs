/*
 * Client-side proxy for registration calls, built on the shared proxy base with the route
 * "registration/Registration". Its RegistrationDTO comes from the Core DTO namespace, not the XML
 * type of the same name.
 */
using DORLELIO.Shared.Core.DTOs.RegistrationModule;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.RegistrationModule.Interfaces;

namespace DORLELIO.Shared.RegistrationModule.Proxies
{
    public class RegistrationProxy : DORLELIOProxyBase<RegistrationDTO>, IRegistrationProxy
    {
        private readonly IPMSApiClient client;
        public override string Controller { get; set; } = "registration/Registration";


        public RegistrationProxy(IPMSApiClient client) : base(client)
        {
            this.client = client;
        }

        /// <summary>
        /// Posts the DTO to the "SaveAsync" action under Controller and returns the server's DTO
        /// from the PostAsync call.
        /// </summary>
        public async Task<RegistrationDTO> SaveAsync(RegistrationDTO entityDTO, string cultureCode = null)
        {
            return await client.PostAsync<RegistrationDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
        }
    }
}
