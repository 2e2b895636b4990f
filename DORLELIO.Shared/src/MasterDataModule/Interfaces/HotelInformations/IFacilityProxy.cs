/*
 * Adds per-hotel facility access to the shared entity proxy, keyed by a hotel information id.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations
{
    public interface IFacilityProxy : IEntityProxy<FacilityDTO>
    {
        Task<List<FacilityDTO>> GetForHotelAsync(Guid hotelInformationId, string? cultureCode = null);
        /// <summary>
        /// Posts a whole facility list for one hotel and returns a list of facility DTOs.
        /// </summary>
        Task<List<FacilityDTO>> PostForHotelAsync(Guid hotelInformationId, List<FacilityDTO> facilities, string? cultureCode = null);
    }
}
