/*
 * Extends the shared entity proxy for nations with a paged, filtered read.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Nations
{
    public interface INationProxy : IEntityProxy<NationDTO>
    {
        /// <summary>
        /// With no flags given, onlyEnabledEntries is true and onlyLanguageEnabledEntries is false.
        /// </summary>
        Task<List<NationDTO>> GetFilteredAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null, bool onlyEnabledEntries = true, bool onlyLanguageEnabledEntries = false);
    }
}
