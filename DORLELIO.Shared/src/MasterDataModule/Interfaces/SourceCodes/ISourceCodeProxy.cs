using DORLELIO.Shared.Core.DTOs.MasterDataModule.SourceCodes;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.SourceCodes
{
    /// <summary>
    /// Proxy for source codes, adding a localized save and several listings.
    /// </summary>
    public interface ISourceCodeProxy : IEntityProxy<SourceCodeDTO>
    {
        /// <summary>
        /// Saves the source code object defined by <paramref name="entityDTO"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="entityDTO"/> is absent in the updated representation,
        /// the corresponding property of the stored source code will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<SourceCodeDTO> SaveAsync(SourceCodeDTO entityDTO, string? cultureCode = null);
        
        Task<List<SourceCodeDTO>> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
        /// <summary>
        /// Returns only seeded source codes, paged like GetAllAsync.
        /// </summary>
        Task<List<SourceCodeDTO>> GetSeededAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
        /// <summary>
        /// Returns the source codes used for daily prices, paged like GetAllAsync.
        /// </summary>
        Task<List<SourceCodeDTO>> GetForDailyPricesAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
    }
}
