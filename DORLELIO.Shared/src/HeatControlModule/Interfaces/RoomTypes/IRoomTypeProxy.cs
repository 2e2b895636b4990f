/*
 * Extends the generic entity proxy for room types with a culture-aware save and its own delete
 * declaration.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.HeatControlModule.Interfaces.RoomTypes
{
    public interface IRoomTypeProxy : IEntityProxy<RoomTypeDTO>
    {
        Task<RoomTypeDTO> SaveAsync(RoomTypeDTO toSave, string cultureCode = null);
        /// <summary>
        /// The new modifier hides any inherited member of this signature, so calls through
        /// IRoomTypeProxy bind here.
        /// </summary>
        public new Task DeleteAsnyc(RoomTypeDTO toDelete);
    }
}
