/*
 * Proxy contract for DATEV accounting number settings; beyond IEntityProxy it adds saving a
 * setting, fetching all settings and fetching one by its Guid id.
 */
using DORLELIO.Shared.Core.DTOs.DATEVModule.AccountingNumbers;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.DATEVModule.Interfaces;

public interface IDatevAccountingNumbersProxy : IEntityProxy<AccountingNumberSettingDTO>
{
    public Task<AccountingNumberSettingDTO> PostAsync(AccountingNumberSettingDTO accountingNumberSetting);

    public Task<List<AccountingNumberSettingDTO>> GetAsync();

    public Task<AccountingNumberSettingDTO> GetByIdAsync(Guid entityId);
}
