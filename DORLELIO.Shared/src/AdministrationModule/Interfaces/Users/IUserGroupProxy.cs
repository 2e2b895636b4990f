using DORLELIO.Shared.Core.DTOs.AdminstrationModule.UserGroups;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.Users
{
    /// <summary>
    /// Proxy for user groups, including their links to cash journals.
    /// </summary>
    public interface IUserGroupProxy : IEntityProxy<UserGroupDTO>
    {
        Task<UserGroupDTO> SaveAsync(UserGroupDTO entity, string cultureCode = null);

        /// <summary>
        /// Loads all UserGroup Ids associated with a certain cash journal with the given id
        /// </summary>
        /// <param name="cashJournalId">Id of the cash journal</param>
        /// <returns>A list of all UserGroup Ids</returns>
        Task<List<Guid>> GetUserGroupsForCashJournalsAsync(Guid cashJournalId, string cultureCode = null);

        /// <summary>
        /// Sets the given list of UserGroup Ids to a cash journal with the given id
        /// </summary>
        /// <param name="cashJournalId">Id of the cash journal</param>
        /// <param name="userGroupIds">A list of all UserGroup Ids</param>
        /// <returns>A list of all UserGroup Ids that where linked successfully</returns>
        Task<List<Guid>> PostForCashJournalAsync(Guid cashJournalId, List<Guid> userGroupIds);

        /// <summary>
        /// Returns the full group DTOs for a user, not only ids.
        /// </summary>
        Task<List<UserGroupDTO>> GetUserGroupsForUserAsync(Guid userId, string cultureCode = null);
    }
}
