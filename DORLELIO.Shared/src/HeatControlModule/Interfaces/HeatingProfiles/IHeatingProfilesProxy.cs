/*
 * Extends the generic entity proxy for heating profiles with a culture-aware save and a lookup
 * that returns every profile for one room type id.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.HeatingProfiles;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.HeatControlModule.Interfaces.HeatingProfiles
{
    public interface IHeatingProfilesProxy : IEntityProxy<HeatingProfileDTO>
    {
        /// <summary>
        /// loadReferences defaults to false, so callers must pass true to ask for related data.
        /// </summary>
        public Task<List<HeatingProfileDTO>> GetProfilesByRoomTypeAsync(Guid roomTypeId, bool loadReferences = false, string cultureCode = null);
        public Task<HeatingProfileDTO> SaveAsync(HeatingProfileDTO entity, string cultureCode = null);
    }
}
