/*
 * Daily statement result contract adding a read of the results for the last day, without
 * references by default.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Statements {
    public interface IDailyStatementResultProxy : IEntityProxy<DailyStatementResultDTO> {
        public Task<List<DailyStatementResultDTO>> GetForLastDayAsync(bool loadReferences = false, string? cultureCode = null);
    }
}
