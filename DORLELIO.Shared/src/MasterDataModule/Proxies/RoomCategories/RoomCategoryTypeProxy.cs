/*
 * Declares only the "masterdata/RoomCategoryTypes" route and passes the API client to
 * DORLELIOProxyBase. Every room category type operation comes from that base class, and this class
 * adds no session caching.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.RoomCategories;

namespace DORLELIO.Shared.MasterDataModule.Proxies.RoomCategories;

public class RoomCategoryTypeProxy : DORLELIOProxyBase<RoomCategoryTypeDTO>, IRoomCategoryTypeProxy
{
    private readonly IPMSApiClient apiClient;
    public override string Controller { get; set; } = "masterdata/RoomCategoryTypes";

    public RoomCategoryTypeProxy(IPMSApiClient apiClient)
        : base(apiClient)
    {
        this.apiClient = apiClient;
    }
}
