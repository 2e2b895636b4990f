/*
 * Declares hotel department access on the shared entity proxy, adding a department name list and
 * reading or posting the departments linked to one user.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelDepartments;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelDepartments
{
    public interface IHotelDepartmentProxy : IEntityProxy<HotelDepartmentDTO>
    {
        
        Task<List<string>> GetDepartmentListAsync();
        Task<List<HotelDepartmentDTO>> GetForUserAsync(Guid userId, string? cultureCode = null);

        /// <summary>
        /// Takes only department ids and returns no value.
        /// </summary>
        Task PostForUserAsync(Guid userId, List<Guid> hotelDepartments);
    }
}
