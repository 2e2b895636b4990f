using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Interfaces
{
    /// <summary>
    /// Proxy interface for an entity in the backend, that supports CRUD operations.
    /// </summary>
    /// <typeparam name="TDTO">Type of the related DTO containing the properties to be mapped.</typeparam>
    public interface IEntityProxy<TDTO> where TDTO : class, new()
    {
        /// <summary>
        /// Gets a number of entries from the entity endpoint specified by the inherited class.
        /// </summary>
        /// <param name="skip">Number of entries to skip. Can be used to page results.</param>
        /// <param name="take">Number of entries to take. Can be used to page results.</param>
        /// <param name="loadReferences">Flag if references should be also loaded with the records.</param>
        Task<List<TDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences=false, string cultureCode = null);

        /// <summary>
        /// Gets an entity with the specified id.
        /// </summary>
        /// <param name="entityId">Primary key of the entity to load</param>
        /// <param name="loadReferences">Flag if references should be also loaded with the records.</param>
        Task<TDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string cultureCode = null);

        /// <summary>
        /// Creates or updates an entity in the backend with the specified values
        /// </summary>
        /// <param name="entityId">If not empty, an update is done. If empty, a new entity with the specified values is created with an according PrimaryKey.</param>
        /// <param name="entityDTO">DTO containing the properties of the entity.</param>
        Task<TDTO> PutAsync(Guid entityId, TDTO entityDTO, string cultureCode = null);

        /// <summary>
        /// Creates an entity with PrimaryKey  to the backend
        /// </summary>
        /// <param name="entityDTO">DTO containing the properties of the entity.</param>
        Task<TDTO> PostAsync(TDTO entityDTO, string cultureCode = null);

        /// <summary>
        /// Deletes an entity with the specified PrimaryKey
        /// </summary>
        /// <param name="entityId">Primary key of the entity to delet</param>
        Task DeleteAsync(Guid entityId);
    }
}
