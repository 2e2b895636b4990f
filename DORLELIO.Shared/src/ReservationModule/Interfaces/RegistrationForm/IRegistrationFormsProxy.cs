using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.DTOs.Shared;

#nullable enable
namespace DORLELIO.Shared.ReservationModule.Interfaces.RegistrationForm
{
    /// <summary>
    /// Interface defining the methods provided by Registration Form proxy
    /// </summary>
    public interface IRegistrationFormsProxy: Core.Interfaces.IEntityProxy<RegistrationFormDTO>
    {
        /// <summary>
        /// Returns list of Registration Forms filtering results by departure date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        Task<List<RegistrationFormDTO>> GetForDashboardByDate(DateOnly date);
        
        /// <summary>
        /// Returns list of Registration Forms filtering the data by arrival date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        Task<List<RegistrationFormDTO>> GetForDashboardByArrivalDate(DateOnly date);

        /// <summary>
        /// Gets the PDF for the RegistrationForm with the given EntityId. 
        /// </summary>
        /// <param name="entityId">Id of the Registration Form for which a pdf is to be generated</param>
        /// <returns>hyperlink which delivers the pdf</returns>
        Task<StringResultDTO?> GetPDFAsync(Guid entityId);

        /// <summary>
        /// Returns a list of RegistrationFormPageInformationDTOS, which has the ability to save all settings for page actions. 
        /// </summary>
        /// <param name="loadReferences"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        Task<List<RegistrationFormPageInformationDTO>> GetRegistrationFormPageInformationAsync(bool loadReferences = false, string? cultureCode = null);

    }
}
