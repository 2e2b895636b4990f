/*
 * Proxy for users. It adds saving a user and fetching a list of hotel assignments; the assignment
 * call takes no user id.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;
using DORLELIO.Shared.Core.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.Users
{
    public interface IUserProxy : IEntityProxy<UserDTO>
    {
        Task<List<HotelAssignmentDTO>> GetHotelAssignmentsAsync(string cultureCode = null);

        Task<UserDTO> SaveAsync(UserDTO entity, string cultureCode = null);
    }
}
