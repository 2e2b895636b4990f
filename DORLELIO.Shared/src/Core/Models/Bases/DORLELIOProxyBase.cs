/*
 * Base for typed API proxies in which each CRUD method forwards to the injected IApiClient with
 * the subclass's Controller and null in the argument after it, then returns the client's result.
 */
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.Core.Models.Bases
{
    public abstract class DORLELIOProxyBase<T>
        where T: new()
    {
        private readonly IApiClient apiClient;

        /// <summary>
        /// Each subclass supplies the controller name that every call below uses.
        /// </summary>
        public abstract string Controller { get; set; }

        public DORLELIOProxyBase(IApiClient apiClient) {
            this.apiClient = apiClient;
        }

        public virtual async Task<List<T>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
        {
            return await this.apiClient.GetAsync<T>(Controller, null, skip, take, loadReferences, cultureCode);
        }

        /// <summary>
        /// References are loaded by default here, unlike GetAsync, where they are off by default.
        /// </summary>
        public async Task<T> GetByIdAsync(Guid entityId, bool loadReferences = true, string cultureCode = null)
        { 
            return await this.apiClient.GetByIdAsync<T>(entityId, Controller, null, loadReferences, cultureCode);
        }

        public async Task<T> PutAsync(Guid entityId, T entityDTO, string cultureCode = null)
        { 
            return await this.apiClient.PutAsync<T>(entityId, entityDTO, Controller, null, cultureCode);
        }

        public async Task<T> PostAsync(T entityDTO, string cultureCode = null)
        { 
            return await this.apiClient.PostAsync<T>(entityDTO, Controller, null, cultureCode);
        }

        /// <summary>
        /// Deletion passes no culture code and, like GetAsync, can be overridden by subclasses.
        /// </summary>
        public virtual async Task DeleteAsync(Guid entityId)
        { 
            await this.apiClient.DeleteAsync(entityId, Controller);
        }

    }

}
