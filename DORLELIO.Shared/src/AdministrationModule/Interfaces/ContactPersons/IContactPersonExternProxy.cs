using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ContactPersons;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DORLELIO.Shared.AdministrationModule.Interfaces.ContactPersons
{
    /// <summary>
    /// Proxy for external contact persons that are assigned to individual users.
    /// </summary>
    public interface IContactPersonExternProxy : IEntityProxy<ContactPersonExternDTO>
    {
        /// <summary>
        /// Fetches all ContactPersonExterns set exclusively for a provided user
        /// </summary>
        /// <param name="userId">Id of the User</param>
        /// <param name="cultureCode">Culture Code</param>
        /// <returns>a List of assigend <see cref="ContactPersonExternDTO"/> instances</returns>
        public Task<List<ContactPersonExternDTO>> GetForUserAsync(Guid userId, string cultureCode = null);

        /// <summary>
        /// Posts a set of <see cref="ContactPersonExternDTO"/> for a given user.
        /// </summary>
        /// <param name="userId">Id of the User</param>
        /// <param name="contactPersonExterns">A List of ids of <see cref="ContactPersonExternDTO"/> to assign to the user</param>
        /// <returns>set of newly assigned <see cref="ContactPersonExternDTO"/></returns>
        public Task<List<ContactPersonExternDTO>> PostForUserAsync(Guid userId, List<Guid> contactPersonExterns, string cultureCode = null);
    }
}
