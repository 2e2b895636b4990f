/*
 * Async read, read by id, update and delete for view models of one type. The ids are nullable
 * Guids, and loadReferences defaults to false.
 */
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IEntityDataService<TViewModel> where TViewModel : class, IId
    {
        Task<IEnumerable<TViewModel>> ReadAsync();
        Task<TViewModel> ReadByIdAsync(Guid? entityId, bool loadReferences = false);
        Task<TViewModel> UpdateAsync(TViewModel entity);
        Task DeleteAsync(Guid? entityId);
    }
}
