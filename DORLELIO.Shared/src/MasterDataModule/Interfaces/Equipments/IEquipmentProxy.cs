/*
 * Extends the entity proxy for equipment with a paged listing and a culture-aware save.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Equipments
{
    public interface IEquipmentProxy : IEntityProxy<EquipmentDTO>
    {
        /// <summary>
        /// skip, take and cultureCode default to null, and loadReferences defaults to false.
        /// </summary>
        public Task<List<EquipmentDTO>> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null);
        public Task<EquipmentDTO> SaveAsync(EquipmentDTO entityDTO, string cultureCode = null);
    }
}
