using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.ReservationModule.Interfaces.RegistrationForm
{
    /// <summary>
    /// Interface for the Registration Form Configuration Proxy
    /// </summary>
    public interface IRegistrationFormSettingsProxy: Core.Interfaces.IEntityProxy<RegistrationFormSettingsDTO>
    {
        /// <summary>
        /// Save the Registration Form Configuration Settings. 
        /// </summary>
        /// <param name="entityDTO">Registration Form Configuration Settings with potentially modified values</param>
        /// <returns></returns>
        Task<RegistrationFormSettingsDTO?> SaveAsync(RegistrationFormSettingsDTO entityDTO, string? cultureCode = null);
    }
}
