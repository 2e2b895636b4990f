using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.RoomCategories
{
    /// <summary>
    /// Proxy for room categories, adding links to articles, price lists and packages, and a
    /// localized save.
    /// </summary>
    public interface IRoomCategoryProxy : IEntityProxy<RoomCategoryDTO>
    {
        Task<List<RoomCategoryDTO>> GetForArticlesAsync(Guid articleId, string? cultureCode = null);

        /// <summary>
        /// Sends the category ids for an article in one call and returns the resulting categories.
        /// </summary>
        Task<List<RoomCategoryDTO>> PostCategoriesForArticlesAsync(Guid articleId, IEnumerable<Guid> categories, string? cultureCode = null);

        Task<List<RoomCategoryDTO>> GetForPriceListAsync(Guid priceList, string? cultureCode = null);

        /// <summary>
        /// Same pattern as for articles, keyed by the price list id.
        /// </summary>
        Task<List<RoomCategoryDTO>> PostForPriceListAsync(Guid priceList, IEnumerable<Guid> categories, string? cultureCode = null);

        Task<List<RoomCategoryDTO>> GetForPackagesAsync(Guid packageId, string? cultureCode = null);

        /// <summary>
        /// Returns id and file pairs rather than full category DTOs.
        /// </summary>
        Task<List<GetIdFilesPairsResponseDTO>> GetIdFilesPairsAsync(string? cultureCode = null);

        /// <summary>
        /// Same pattern as for articles, keyed by the package id.
        /// </summary>
        Task<List<RoomCategoryDTO>> PostCategoriesForPackagesAsync(Guid packageId, IEnumerable<Guid> categories, string? cultureCode = null);
        /// <summary>
        /// Takes no culture or paging arguments.
        /// </summary>
        Task<List<RoomCategoryDTO>> GetByMinimumNumberOfGuests();
        
        /// <summary>
        /// Saves the room category object defined by <paramref name="roomCategory"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="roomCategory"/> is absent in the updated representation,
        /// the corresponding property of the stored room category will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<RoomCategoryDTO> SaveAsync(RoomCategoryDTO roomCategory, string? cultureCode = null);
    }
}
