/*
 * Stands in for the HTTP gateway proxy by building forwarding information locally, with no request
 * made. Every call, whatever the registration code, returns a success result that pairs the
 * configured API base address with one fixed Guid key.
 */
using Microsoft.Extensions.Configuration;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces.Gateway;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Proxies
{
    public class MockHotelGatewayProxy : IHotelGatewayProxy
    {
        private readonly IConfiguration configuration;

        public MockHotelGatewayProxy(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public Task<DORLELIOResult<ForwardingInformationDTO>> GetForwardingInformationForRegistrationCode(string registrationCode)
        {
            Guid hotelInformationKey = new Guid("24D27EEA-685E-4F4D-8A1C-751EED4C3CB4");
            // The API base address comes from the "DORLELIOApiClient:BaseAddress" configuration key and
            // is null when that key is unset.
            var apiBaseAddress = this.configuration["DORLELIOApiClient:BaseAddress"];
            // Task.FromResult returns an already completed task, so awaiting callers continue
            // without a real asynchronous wait.
            return Task.FromResult(new ForwardingInformationDTO(apiBaseAddress, hotelInformationKey).ToDORLELIOSuccess());
        }
    }
}
