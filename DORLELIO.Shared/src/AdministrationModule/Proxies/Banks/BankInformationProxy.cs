/*
 * Proxy for the BankInformations endpoints of the administration API. It adds no calls of its own;
 * it only sets the controller route and passes the client to its base class.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.Banks;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Banks;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.Banks
{
    public class BankInformationProxy : DORLELIOProxyBase<BankInformationDTO> , IBankInformationProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "administration/BankInformations";

        public BankInformationProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }
    }
}
