using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;

#nullable enable
namespace DORLELIO.Shared.ReportingModule.Interfaces.Preferences
{
    /// <summary>
    /// Defines the methods a dispatch proxy must implement
    /// </summary>
    public interface IDispatchProxy : Core.Interfaces.IEntityProxy<DispatchDTO>
    {
        /// <summary>
        /// Sends the dispatches of the preference with the given id to the server
        /// </summary>
        /// <param name="preferenceId">Id of the preference</param>
        /// <param name="dispatchs">Dispatches of the preference</param>
        /// <param name="cultureCode"></param>
        /// <returns>List of dispatches</returns>
        Task<List<DispatchDTO>> PostForPreferenceAsync(Guid preferenceId, List<DispatchDTO> dispatchs, string? cultureCode = null);

        /// <summary>
        /// Returns the dispatches of the preference with the given id
        /// </summary>
        /// <param name="preferenceId">Id of the preference</param>
        /// <param name="cultureCode"></param>
        /// <returns>List of dispatches</returns>
        Task<List<DispatchDTO>> GetForPreferenceAsync(Guid preferenceId, string? cultureCode = null);
    }
}
