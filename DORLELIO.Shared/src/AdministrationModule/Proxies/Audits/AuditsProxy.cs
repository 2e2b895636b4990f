/*
 * Talks to the administration Audits API through the shared client and adds a lookup of audit
 * entries by the record they refer to.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.Audits;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Audits;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Proxies.Audits
{
    public class AuditsProxy : DORLELIOProxyBase<AuditDTO>, IAuditsProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "administration/Audits";

        public AuditsProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        /// <summary>
        /// Calls the GetForReferenceId action with the id in the path; skip and take are passed
        /// through unchanged for paging.
        /// </summary>
        public async Task<List<AuditDTO>> GetForReferenceIdAsync(Guid referenceId, int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = default)
        {
            return await apiClient.GetAsync<AuditDTO>(Controller, $"GetForReferenceId/{referenceId}", skip, take, loadReferences, cultureCode);
        }
    }
}
