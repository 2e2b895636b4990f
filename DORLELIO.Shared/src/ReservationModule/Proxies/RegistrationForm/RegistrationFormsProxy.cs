/*
 * Reads registration forms and related data from the reservation API. It covers dashboard lists
 * for a given day or arrival day, a PDF of one form returned as a string result, and page
 * information for the registration form screens.
 */
namespace DORLELIO.Shared.ReservationModule.Proxies.RegistrationForm
{
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
    using DORLELIO.Shared.Core.DTOs.Shared;
    using DORLELIO.Shared.Core.Models.Bases;
    using DORLELIO.Shared.Core.Shared.Interfaces;
    using DORLELIO.Shared.ReservationModule.Interfaces.RegistrationForm;

    public class RegistrationFormsProxy : DORLELIOProxyBase<RegistrationFormDTO>, IRegistrationFormsProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "reservation/RegistrationForms";

        public RegistrationFormsProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        public async Task<List<RegistrationFormDTO>> GetForDashboardByDate(DateOnly date)
        {
            // The date is written as four-digit year, two-digit month and two-digit day, then
            // appended to the controller path by concatenation. The whole route is passed as the
            // only argument and no culture code is passed. GetForDashboardByArrivalDate below
            // builds its route the same way.
            return await apiClient.GetAsync<RegistrationFormDTO>(Controller + "/GetForDashboardByDate/" + date.ToString("yyyy-MM-dd"));
        }

        public async Task<StringResultDTO> GetPDFAsync(Guid entityId)
        {
            // The id argument is null and the form's id is placed in the route as PDF/{entityId}
            // instead. The trailing true is passed positionally to GetByIdAsync.
            return await apiClient.GetByIdAsync<StringResultDTO>(null, this.Controller, $"PDF/{entityId}", true);
        }

        public async Task<List<RegistrationFormPageInformationDTO>> GetRegistrationFormPageInformationAsync(bool loadReferences = false, string? cultureCode = null)
        {
            return await apiClient.GetAsync<RegistrationFormPageInformationDTO>(this.Controller, nameof(GetRegistrationFormPageInformationAsync), loadReferences: loadReferences, cultureCode: cultureCode);
        }
        public async Task<List<RegistrationFormDTO>> GetForDashboardByArrivalDate(DateOnly date)
        {
            return await apiClient.GetAsync<RegistrationFormDTO>(Controller + "/GetForDashboardByArrivalDate/" + date.ToString("yyyy-MM-dd"));
        }
    }
}
