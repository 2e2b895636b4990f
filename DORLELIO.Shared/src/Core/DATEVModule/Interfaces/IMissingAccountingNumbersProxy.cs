/*
 * DATEV missing accounting numbers proxy: a paged read of MissingAccountingNumberDTO items, and a
 * bulk put that returns a list.
 */
using DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers;

namespace DORLELIO.Shared.Core.DATEVModule.Interfaces
{
    public interface IMissingAccountingNumbersProxy
    {
        Task<List<MissingAccountingNumberDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null);

        Task<List<MissingAccountingNumberDTO>> PutAsync(List<MissingAccountingNumberDTO> entities);
    }
}
