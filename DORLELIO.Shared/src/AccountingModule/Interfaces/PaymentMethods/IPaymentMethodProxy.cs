using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.PaymentMethods {
    /// <summary>
    /// Payment methods with a named save endpoint and paged reads.
    /// </summary>
    public interface IPaymentMethodProxy : IEntityProxy<PaymentMethodDTO> {
        Task<PaymentMethodDTO> SaveAsync(PaymentMethodDTO entityDTO, string? cultureCode = null);
        /// <summary>
        /// skip and take left null leave paging to the backend.
        /// </summary>
        Task<List<PaymentMethodDTO>> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);

        /// <summary>
        /// Gets all payment methods for a specific paymethod type
        /// </summary>
        /// <param name="onlyActivePaymentMethods">Filters out only the active payment maethods</param>
        Task<List<PaymentMethodDTO>> GetForPaymentTypeAsync(PaymentType paymentType, bool onlyActivePaymentMethods = false, string? cultureCode = null);
        Task<List<PaymentMethodDTO>> GetPaymentTypesForDORLELIOPaymentAsync(string? cultureCode = null);

    }
}
