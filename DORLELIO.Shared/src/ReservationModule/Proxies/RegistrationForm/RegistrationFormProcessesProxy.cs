/*
 * Fetches registration form processes from the reservation API, filtered either by device name or
 * by registration code. Both calls go through the shared IPMSApiClient and put the filter in a
 * path segment under Controller. Each forwards an optional culture code.
 */
namespace DORLELIO.Shared.ReservationModule.Proxies.RegistrationForm
{
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
    using DORLELIO.Shared.Core.Models.Bases;
    using DORLELIO.Shared.Core.Shared.Interfaces;
    using DORLELIO.Shared.ReservationModule.Interfaces.RegistrationForm;

    public class RegistrationFormProcessesProxy : DORLELIOProxyBase<RegistrationFormProcessDTO>, IRegistrationFormProcessesProxy
    {
        private readonly IPMSApiClient apiClient;
        /// <summary>
        /// Every request in this class is addressed under this value. The setter is public, so
        /// changing it at runtime redirects all calls, including those the base class makes with
        /// it.
        /// </summary>
        public override string Controller { get; set; } = "reservation/RegistrationFormProcesses";

        public RegistrationFormProcessesProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        public async Task<List<RegistrationFormProcessDTO>> GetByDeviceNameAsync(string deviceName, string? cultureCode = null)
        {
            return await apiClient.GetAsync<RegistrationFormProcessDTO>(this.Controller, $"GetByDeviceName/{deviceName}", cultureCode: cultureCode);
        }

        public async Task<List<RegistrationFormProcessDTO>> GetByRegistrationCodeAsync(string code, string? cultureCode = null)
        {
            return await apiClient.GetAsync<RegistrationFormProcessDTO>(this.Controller, $"GetByRegistrationCode/{code}", cultureCode: cultureCode);
        }
    }
}
