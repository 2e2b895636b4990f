/*
 * Wraps a single master data record: get, save and reset each return a MasterDataDTO and take an
 * optional culture code.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.MasterData;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.HeatControlModule.Interfaces.MasterData
{
    public interface IMasterDataProxy : IEntityProxy<MasterDataDTO>
    {
        public Task<MasterDataDTO> GetMasterDataAsync(string cultureCode = null);
        public Task<MasterDataDTO> SaveMasterDataAsync(MasterDataDTO masterDataDTO, string cultureCode = null);
        /// <summary>
        /// Reset takes the current DTO in and hands back a DTO, so callers should use the returned
        /// object.
        /// </summary>
        public Task<MasterDataDTO> ResetMasterDataAsync(MasterDataDTO masterDataDTO, string cultureCode = null);
        /// <summary>
        /// Delete takes no culture code and yields no result.
        /// </summary>
        public Task DeleteMasterDataAsync(MasterDataDTO masterDataDTO);
    }
}
