/*
 * Proxy for the administration ClickProtocolElements endpoints. It adds a bulk post on top of its
 * base class and sends it through the shared API client.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Reflection.Metadata;
using System.Threading.Tasks;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClickProtocolElements;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClickProtocolElements;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ClickProtocolElements
{
    public class ClickProtocolElementProxy : DORLELIOProxyBase<ClickProtocolElementDTO>, IClickProtocolElementProxy
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = "Administration/ClickProtocolElements";

        public ClickProtocolElementProxy(IPMSApiClient client, ILogger<ClickProtocolElementDTO> logger) : base(client)
        {
            this.client = client;
        }

        /// <summary>
        /// Sends the whole list in a single POST to the postRange action, rather than one request
        /// per element, and returns the list the server sends back.
        /// </summary>
        public async Task<List<ClickProtocolElementDTO>> PostRangeAsync(List<ClickProtocolElementDTO> entityDTOs, string cultureCode = default)
        {
            return await client.PostAsync<List<ClickProtocolElementDTO>>(entityDTOs, this.Controller, "postRange", cultureCode);
        }
    }
}
