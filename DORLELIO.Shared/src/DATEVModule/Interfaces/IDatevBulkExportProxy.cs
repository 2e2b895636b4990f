/*
 * Extends the BulkExportLogDTO entity proxy with saving a log and with checking, using the same
 * DTO, whether that export was already sent.
 */
using DORLELIO.Shared.Core.DTOs.DATEVModule;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.DATEVModule.Interfaces;

public interface IDatevBulkExportProxy : IEntityProxy<BulkExportLogDTO>
{
    public Task<BulkExportLogDTO?> SaveAsync(BulkExportLogDTO entityDTO, string? cultureCode = null);
    public Task<BulkExportLogDTO?> CheckAllreadySent(BulkExportLogDTO entityDTO);
}
