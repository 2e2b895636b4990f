/*
 * Default page service that forwards reads, saves and deletes for TDTO to an IEntityProxy and
 * raises OnListChanged after each completed change. SaveAsync chooses create or update by the Id:
 * an empty Guid is posted, any other Id is put to that Id, and the proxy's returned object
 * replaces the caller's. Components can subscribe to OnListChanged to reload their lists, and
 * InvokeOnListChangedEvent raises it without any change.
 */
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Bases
{
    public class PageServiceBase<TDTO> : IPageServiceBase<TDTO> where TDTO : class, IId, new()
    {
        private IEntityProxy<TDTO> entityProxy;

        public event EventHandler OnListChanged;

        #region ctor

        public PageServiceBase(IEntityProxy<TDTO> entityProxy)
        {
            this.entityProxy = entityProxy;
        }

        #endregion

        #region Methods
        public virtual async Task<List<TDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false)
        {
            return await entityProxy.GetAsync(skip, take, loadReferences);
        }

        public virtual async Task<TDTO> GetByIdAsync(Guid id, bool loadReferences = true)
        {
            return await entityProxy.GetByIdAsync(id, loadReferences);
        }

        public virtual async Task Delete(Guid id)
        {
            await entityProxy.DeleteAsync(id);
            // The event is raised only after DeleteAsync completes; an exception from the proxy
            // skips it.
            OnListChanged?.Invoke(this, EventArgs.Empty);
        }


        public virtual async Task<TDTO> SaveAsync(TDTO entityDTO)
        {

            // Example: a copy from MasterPageBase.OnCopyAsync has Guid.Empty and is posted, while
            // an edited item keeps its Id and is put.
            if (entityDTO.Id == Guid.Empty)
            {
                entityDTO = await entityProxy.PostAsync(entityDTO);
            }
            else
            {
                entityDTO = await entityProxy.PutAsync(entityDTO.Id, entityDTO);
            }
            OnListChanged?.Invoke(this, EventArgs.Empty);
            // Returns the proxy's object, whose Id callers such as OnCopyAsync read.
            return entityDTO;
        }

        public void InvokeOnListChangedEvent()
        {
            OnListChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
