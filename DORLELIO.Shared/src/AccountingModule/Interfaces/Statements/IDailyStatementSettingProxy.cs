/*
 * Daily statement setting contract: the generic entity operations plus a SaveAsync returning the
 * saved setting.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Statements {
    public interface IDailyStatementSettingProxy : IEntityProxy<DailyStatementSettingDTO> {
        public Task<DailyStatementSettingDTO> SaveAsync(DailyStatementSettingDTO entityDTO, string? cultureCode = null);

    }
}
