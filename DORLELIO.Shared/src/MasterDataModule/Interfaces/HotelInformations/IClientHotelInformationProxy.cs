using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations
{
    /// <summary>
    /// Proxy interface for accessing <see cref="HotelInformationDTO"/> entities from the client.
    /// It is used to restrict access for clients and does not support write operations for now.
    /// </summary>
    public interface IClientHotelInformationProxy
    {
        /// <summary>
        /// Read-only listing; skip and take page the result, and leaving both null asks for no
        /// paging limit from the caller.
        /// </summary>
        Task<List<HotelInformationDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
        /// <summary>
        /// References load by default here, unlike the list call, since a single hotel is usually
        /// opened for detail.
        /// </summary>
        Task<HotelInformationDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null);
    }
}
