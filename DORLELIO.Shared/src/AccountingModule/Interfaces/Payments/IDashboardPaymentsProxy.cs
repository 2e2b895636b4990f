/*
 * Contract returning the dashboard payment entries for one calendar date.
 */
using DORLELIO.Shared.Core.DTOs.DashboardModule;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Payments {
    public interface IDashboardPaymentsProxy {
        public Task<List<DashboardPaymentDTO>> GetByDateAsync(DateOnly date, string? cultureCode = null);
    }
}
