/*
 * Cash desk settings proxy: IEntityProxy over CashDeskSettingDTO, plus a GetActiveAsync query with
 * optional references and culture code.
 */
using DORLELIO.Shared.Core.DTOs.CashDeskModule.Settings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.CashDeskModule.Interfaces;

public interface ICashDeskSettingsProxy : IEntityProxy<CashDeskSettingDTO>
{
    public Task<IEnumerable<CashDeskSettingDTO>> GetActiveAsync(bool loadReferences = false, string cultureCode = null);
}
