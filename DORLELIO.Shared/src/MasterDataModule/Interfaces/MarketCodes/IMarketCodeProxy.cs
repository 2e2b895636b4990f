using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.MarketCodes
{
    /// <summary>
    /// Proxy for market codes, adding a localized save, a paged full listing and a list for IBE.
    /// </summary>
    public interface IMarketCodeProxy : IEntityProxy<MarketCodeDTO>
    {
        /// <summary>
        /// Saves the market code object defined by <paramref name="entityDTO"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="entityDTO"/> is absent in the updated representation,
        /// the corresponding property of the stored market code will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<MarketCodeDTO> SaveAsync(MarketCodeDTO entityDTO, string? cultureCode = null);

        /// <summary>
        /// skip and take page the list; leave both null to request no paging from the caller.
        /// </summary>
        Task<List<MarketCodeDTO>> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
        /// <summary>
        /// Separate from GetAllAsync, so the IBE list may differ from the full set of market codes.
        /// </summary>
        Task<List<MarketCodeDTO>> GetMarketCodesForIBEAsync(string? cultureCode = null);
    }
}
