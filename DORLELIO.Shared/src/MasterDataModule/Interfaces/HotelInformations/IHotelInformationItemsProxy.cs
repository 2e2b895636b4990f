using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.MasterDataModule;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations
{
    /// <summary>
    /// Proxy for hotel information items, adding lookup by information type and per-source
    /// summaries.
    /// </summary>
    public interface IHotelInformationItemsProxy : IEntityProxy<HotelInformationItemDTO>
    {
        /// <summary>
        /// Gets the <see cref="HotelInformationItemDTO">HotelInformationItems</see> that belong to the specified <paramref name="type"/>.
        /// </summary>
        /// <param name="loadReferences">
        /// Indicates, if the result DTOs should contain additional information
        /// about the information items of weach hotel.
        /// <para/>
        /// Default is false since it is not an essential property for most use cases.
        /// </param>
        Task<List<HotelInformationItemDTO>> GetByTypeAsync(HotelInformationType? type, bool loadReferences = false, string? cultureCode = null);

        /// <summary>
        /// Returns summaries rather than full items for the given request source; references are
        /// opt-in.
        /// </summary>
        Task<List<HotelInformationSummaryDTO>> GetSummaryAsync(RequestSource source, bool loadReferences = false, string? cultureCode = null);
        /// <summary>
        /// Lists only the request sources that already have introduction texts, so a caller can
        /// tell which sources still lack one.
        /// </summary>
        Task<IEnumerable<RequestSource>> GetRequestSourcesForExistingIntroductionTextsAsync();
    }
}
