/*
 * Saves registration form settings by posting the DTO to the reservation API and returning the
 * settings object the client yields for the response.
 */
namespace DORLELIO.Shared.ReservationModule.Proxies.RegistrationForm
{
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
    using DORLELIO.Shared.Core.Models.Bases;
    using DORLELIO.Shared.Core.Shared.Interfaces;
    using DORLELIO.Shared.ReservationModule.Interfaces.RegistrationForm;

    public class RegistrationFormSettingsProxy : DORLELIOProxyBase<RegistrationFormSettingsDTO>, IRegistrationFormSettingsProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "reservation/RegistrationFormSettings";

        public RegistrationFormSettingsProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        /// <summary>
        /// The action name comes from nameof(SaveAsync), so renaming this method also changes the
        /// posted route. The culture code is forwarded positionally as the fourth argument.
        /// </summary>
        public async Task<RegistrationFormSettingsDTO> SaveAsync(RegistrationFormSettingsDTO entityDTO, string? cultureCode = null)
        {
            return await apiClient.PostAsync<RegistrationFormSettingsDTO>(entityDTO, this.Controller, nameof(SaveAsync), cultureCode);
        }
    }
}
