using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.RegistrationModule;

#nullable enable
namespace DORLELIO.Shared.RegistrationModule.Interfaces
{
    /// <summary>
    /// Defines the methods for registrations in the Blazor context
    /// </summary>
    public interface IRegistrationProxy : Core.Interfaces.IEntityProxy<RegistrationDTO>
    {
        /// <summary>
        /// Save the registration.
        /// </summary>
        /// <param name="entityDTO">registration</param>
        /// <returns>saved registration</returns>
        Task<RegistrationDTO?> SaveAsync(RegistrationDTO entityDTO, string? cultureCode = null);
    }
}
