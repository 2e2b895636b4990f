/*
 * Page-level data contract for TDTO, covering paged reads, read by id, delete and save, with
 * OnListChanged for list updates. MasterPageBase calls SaveAsync and Delete through it, and
 * PageServiceBase is the proxy-backed implementation.
 */
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IPageServiceBase<TDTO> where TDTO : class, IId, new()
    {
        event EventHandler OnListChanged;

        Task<List<TDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false);

        Task<TDTO> GetByIdAsync(Guid id, bool loadReferences = true);

        Task Delete(Guid id);

        Task<TDTO> SaveAsync(TDTO entityDTO);
    }
}
