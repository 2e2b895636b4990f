using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

namespace DORLELIO.Shared.ReservationModule.Interfaces.RegistrationForm
{
    /// <summary>
    /// Interface defining the methods, a Registration Form Configuration Proxy must implement
    /// </summary>
    public interface IRegistrationFormProcessesProxy : Core.Interfaces.IEntityProxy<RegistrationFormProcessDTO>
    {
        /// <summary>
        /// Returns the registration form processes configured for the device with the given name.
        /// The name is passed through as a string, so matching rules such as case handling belong
        /// to the implementation. When cultureCode is set, returned DTOs are localized to that
        /// language. An unknown device name yields a list, possibly empty, rather than a single
        /// nullable entry.
        /// </summary>
        Task<List<RegistrationFormProcessDTO>> GetByDeviceNameAsync(string deviceName, string? cultureCode = null);

        /// <summary>
        /// Tells the server to return a list of Registration Form Configurations whose code property matches the given Registration Code
        /// </summary>
        /// <param name="code">The registration code, for which to look for a Registration Form Configuration.</param>
        /// <param name="cultureCode">If set, the retrieved DTO is filled and localized for the language specified by this culture code.</param>
        /// <returns></returns>
        Task<List<RegistrationFormProcessDTO>> GetByRegistrationCodeAsync(string code, string? cultureCode = null);
    }
}
