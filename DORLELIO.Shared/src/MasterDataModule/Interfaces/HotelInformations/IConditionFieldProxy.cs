/*
 * Extends the shared entity proxy for condition fields with a save that returns the DTO and a read
 * of setting requirements.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations
{
    public interface IConditionFieldProxy : IEntityProxy<ConditionFieldDTO>
    {
        Task<ConditionFieldDTO> SaveAsync(ConditionFieldDTO entityDTO, string? cultureCode = null);
        /// <summary>
        /// With no arguments, loadReferences is false and cultureCode is null.
        /// </summary>
        Task<List<ConditionFieldSettingRequirementDTO>> GetConditionFieldSettingRequirementsAsync(bool loadReferences = false, string? cultureCode = null);
    }
}
