/*
 * Gives access to room categories on "masterdata/RoomCategories" and caches them per session
 * through ISessionDataService. List and single-item reads serve the cached copy when there is one
 * and otherwise fetch from the server. They then cache either the result or a background reload
 * with references. Saves cache the server's copy, and deletes drop the cache entry first. The
 * remaining methods read or post category assignments for articles, price lists and packages, and
 * none of them touch the cache.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.RoomCategories;

namespace DORLELIO.Shared.MasterDataModule.Proxies.RoomCategories;

public class RoomCategoryProxy : DORLELIOProxyBase<RoomCategoryDTO>, IRoomCategoryProxy
{
    private readonly IPMSApiClient apiClient;
    private readonly ISessionDataService sessionDataService;

    public override string Controller { get; set; } = "masterdata/RoomCategories";

    public RoomCategoryProxy(IPMSApiClient apiClient, ISessionDataService sessionDataService)
        : base(apiClient)
    {
        this.apiClient = apiClient;
        this.sessionDataService = sessionDataService;
    }

    public override async Task<List<RoomCategoryDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = default)
    {
        var roomCategories = sessionDataService.GetRoomCategories();

        var roomCategoriesCount = roomCategories is not null ? roomCategories.Count : 0;

        // A null cached list and an empty one both cause a server fetch.
        if (roomCategories is null || roomCategoriesCount == 0)
        {
            roomCategories = await apiClient.GetAsync<RoomCategoryDTO>(Controller, null, skip, take, loadReferences, cultureCode);

            // A reference-free result is returned as is, while a task the caller does not wait for
            // loads every category with references and caches them. With references and no paging,
            // the result itself is cached. With references and skip or take set, nothing is
            // cached, so a single page is never stored as the full list.
            if (loadReferences == false)
            {
                _ = Task.Run(async () =>
                {
                    var roomCategoriesLoadedWithReferences = await apiClient.GetAsync<RoomCategoryDTO>(Controller, null, cultureCode: cultureCode, loadReferences: true);
                    sessionDataService.SetRoomCategories(roomCategoriesLoadedWithReferences);
                });
            }
            else if (skip is null && take is null)
            { sessionDataService.SetRoomCategories(roomCategories); }
        }

        return roomCategories;
    }

    public async Task<RoomCategoryDTO?> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null)
    {
        var roomCategory = sessionDataService.GetRoomCategory(entityId);

        if (roomCategory is null)
        {
            roomCategory = await apiClient.GetByIdAsync<RoomCategoryDTO>(entityId, Controller, loadReferences: loadReferences, cultureCode: cultureCode);

            // For one category, a reference-free result is returned at once, and a background
            // reload with references later replaces it in the cache.
            if (loadReferences == false)
            {
                _ = Task.Run(async () =>
                {
                    var roomCategoryLoadedWithReferences = await apiClient.GetByIdAsync<RoomCategoryDTO?>(entityId, Controller, loadReferences: true, cultureCode: cultureCode);
                    sessionDataService.SetRoomCategory(roomCategoryLoadedWithReferences);
                });
            }
            else
            { sessionDataService.SetRoomCategory(roomCategory); }
        }

        return roomCategory;
    }

    /// <summary>
    /// Uncached GET on the MinimumNumberOfGuests action with the default culture.
    /// </summary>
    public async Task<List<RoomCategoryDTO>> GetByMinimumNumberOfGuests()
    {
        return await apiClient.GetAsync<RoomCategoryDTO>(Controller, "MinimumNumberOfGuests");
    }

    public async Task<List<RoomCategoryDTO>?> GetForArticlesAsync(Guid articleId, string? cultureCode = default)
    {
        return await apiClient.GetForAsync<RoomCategoryDTO>(Controller, $"article/{articleId}", cultureCode);
    }

    /// <summary>
    /// Reads GetIdFilesPairsResponseDTO items from the IdFilesPairs action without caching.
    /// </summary>
    public async Task<List<GetIdFilesPairsResponseDTO>?> GetIdFilesPairsAsync(string? cultureCode = default)
    {
        return await apiClient.GetForAsync<GetIdFilesPairsResponseDTO>(Controller, "IdFilesPairs", cultureCode);
    }

    /// <summary>
    /// Posts the given category ids for the article and returns the list the server sends back. The
    /// paired GET reads from the same article route.
    /// </summary>
    public async Task<List <RoomCategoryDTO>?> PostCategoriesForArticlesAsync(Guid articleId, IEnumerable<Guid> categories, string? cultureCode = default)
    {
        return await apiClient.PostForAsync<RoomCategoryDTO>(categories, Controller, $"article/{articleId}", cultureCode: cultureCode);
    }

    public async Task<List<RoomCategoryDTO>?> GetForPriceListAsync(Guid priceListId, string? cultureCode = default)
    {
        return await apiClient.GetForAsync<RoomCategoryDTO>(Controller,$"priceList/{priceListId}", cultureCode);
    }

    /// <summary>
    /// Follows the same pattern as the article methods, keyed by price list id instead.
    /// </summary>
    public async Task<List<RoomCategoryDTO>?> PostForPriceListAsync(Guid priceListId, IEnumerable<Guid> categories, string? cultureCode = default)
    {
        return await apiClient.PostForAsync<RoomCategoryDTO>(categories, Controller, $"priceList/{priceListId}", cultureCode: cultureCode);
    }

    public async Task<List<RoomCategoryDTO>?> GetForPackagesAsync(Guid packagesId, string? cultureCode = default)
    {
        return await apiClient.GetForAsync<RoomCategoryDTO>(Controller, $"package/{packagesId}", cultureCode);
    }

    /// <summary>
    /// Follows the same pattern, keyed by package id.
    /// </summary>
    public async Task<List<RoomCategoryDTO>?> PostCategoriesForPackagesAsync(Guid packagesId, IEnumerable<Guid> categories, string? cultureCode = default)
    {
        return await apiClient.PostForAsync<RoomCategoryDTO>(categories, Controller, $"package/{packagesId}", cultureCode: cultureCode);
    }

    public async Task<RoomCategoryDTO> SaveAsync(RoomCategoryDTO roomCategory, string? cultureCode = default)
    {
        var savedRoomCategory = await apiClient.PostAsync<RoomCategoryDTO>(roomCategory, Controller, "SaveAsync", cultureCode: cultureCode);

        // Update session only after service confirmed the record was saved
        sessionDataService.SetRoomCategory(savedRoomCategory);

        return savedRoomCategory;
    }

    /// <summary>
    /// The cache entry is removed before the server call, so it stays removed even if the delete
    /// request throws.
    /// </summary>
    public override async Task DeleteAsync(Guid entityId)
    {
        sessionDataService.RemoveRoomCategory(entityId);
        await apiClient.DeleteAsync(entityId, Controller);
    }
}
