/*
 * Extends the shared entity proxy for overbookings with a save that returns the DTO and a read of
 * overbooking categories.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Overbooking
{
    public interface IOverbookingProxy : IEntityProxy<OverbookingDTO>
    {
        Task<OverbookingDTO> SaveAsync(OverbookingDTO entityDTO, string? cultureCode = null);
        /// <summary>
        /// Takes an optional cultureCode, null by default.
        /// </summary>
        Task<List<OverbookingCategoryDTO>> GetOverbookingCategories(string? cultureCode = null);
    }
}
