using DORLELIO.Shared.Core.DTOs.AdministrationModule.Journals;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.Journals
{
    /// <summary>
    /// Read-only journal history. It does not derive from the entity proxy.
    /// </summary>
    public interface IJournalProxy
    {
        /// <summary>
        /// Trys to fetch all available <see cref="JournalDTO"/> for a given database entry.
        /// </summary>
        /// <param name="objectId">The Id of a element to fetch all <see cref="JournalDTO"/> for</param>
        /// <returns>A list of all associated <see cref="JournalDTO"/>, that are associated with the given database entry, sorted in descending order by the date of creation (newest first)</returns>
        public Task<List<JournalDTO>> GetForObjectIdAsync(Guid objectId);
    }
}
