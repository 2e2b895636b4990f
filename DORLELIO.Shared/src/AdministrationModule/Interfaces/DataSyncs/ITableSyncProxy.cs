/*
 * Proxy for table sync records. It saves one record, looks up a sync state by a hash string, runs
 * a parameterless check, and returns a device id.
 */
using DORLELIO.Shared.Core.DTOs.AdministrationModule.DataSyncs;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.DataSyncs
{
    public interface ITableSyncProxy : IEntityProxy<TableSyncDTO>
    {
        Task<TableSyncDTO> SaveAsync(TableSyncDTO entityDTO, string cultureCode = null);

        Task<TableSyncDTO> CheckSyncStateAsync(string hash);

        Task Check();

        Task<Guid> GetDeviceId();
    }
}
