using DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers;

namespace DORLELIO.Shared.Core.DATEVModule.Interfaces
{
    public interface IMissingAccountingNumbersProxy
    {
        public Task<List<MissingAccountingNumberDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null);

        public Task<List<MissingAccountingNumberDTO>> PutAsync(List<MissingAccountingNumberDTO> entities);
    }
}
