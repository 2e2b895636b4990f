/*
 * Extends the shared entity proxy for reservation settings with a batch save and a read by
 * settings category.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ReservationSettings
{
    public interface IReservationSettingsProxy : IEntityProxy<ReservationSettingsDTO>
    {
        /// <summary>
        /// Saves a list of settings in one call and returns a list.
        /// </summary>
        Task<List<ReservationSettingsDTO>> SaveAsync(List<ReservationSettingsDTO> entityDTOs, string? cultureCode = null);
        /// <summary>
        /// Unlike the save, this read takes no cultureCode.
        /// </summary>
        Task<List<ReservationSettingsDTO>> GetForCategoryAsync(ReservationSettingCategory category);
    }
}
