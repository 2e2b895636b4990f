/*
 * Adds per-hotel floor access to the shared entity proxy, keyed by a hotel information id.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations
{
    public interface IFloorProxy : IEntityProxy<FloorDTO>
    {
        Task<List<FloorDTO>> GetForHotelAsync(Guid hotelInformationId, string? cultureCode = null);
        /// <summary>
        /// Posts a whole floor list for one hotel and returns a list of floor DTOs.
        /// </summary>
        Task<List<FloorDTO>> PostForHotelAsync(Guid hotelInformationId, List<FloorDTO> floors, string? cultureCode = null);

    }
}
