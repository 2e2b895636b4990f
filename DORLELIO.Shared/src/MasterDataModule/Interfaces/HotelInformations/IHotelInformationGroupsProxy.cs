/*
 * Extends the shared entity proxy for hotel information groups with a lookup by request source.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations
{
    public interface IHotelInformationGroupsProxy : IEntityProxy<HotelInformationGroupDTO>
    {
        /// <summary>
        /// References stay unrequested unless loadReferences is passed as true.
        /// </summary>
        Task<List<HotelInformationGroupDTO>> GetBySourceAsync(RequestSource source, bool loadReferences = false, string? cultureCode = null);
    }
}
