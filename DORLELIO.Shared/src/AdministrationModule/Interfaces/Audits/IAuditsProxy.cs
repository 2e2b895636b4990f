using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Audits;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.Audits
{
    /// <summary>
    /// Read-only access to audit history. It does not derive from the entity proxy.
    /// </summary>
    public interface IAuditsProxy
    {
        /// <summary>
        /// Fetch a list of audit events for a given ReferenceId, ordered by time of creation descending
        /// </summary>
        /// <param name="referenceId">ReferenceId to fetch audit events for</param>
        /// <param name="skip">Number of entries to skip</param>
        /// <param name="take">maximum number of entries to fetch</param>
        /// <param name="loadReferences">If set to <see cref="true"/> the result will contain references to other DTOs, 
        /// as defined in <see cref="AuditDTO"/>
        /// defaults to <see cref="false"/></param>
        /// <returns>A list of fetched audit entries. sorted in descending order by creation date. (newest first)</returns>
        public Task<List<AuditDTO>> GetForReferenceIdAsync(Guid referenceId, int? skip = default, int? take = default, bool loadReferences = false, string cultureCode = null);
    }
}
