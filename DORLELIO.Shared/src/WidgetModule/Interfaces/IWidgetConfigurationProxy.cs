/*
 * Loads a user's widget configurations by user id and saves one configuration, returning the saved
 * DTO.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.WidgetModule;

namespace DORLELIO.Shared.WidgetModule.Interfaces;
public interface IWidgetConfigurationProxy : IEntityProxy<WidgetConfigurationDTO>
{
    Task<List<WidgetConfigurationDTO>> GetForUserAsync(Guid userId, string? cultureCode = default);
    Task<WidgetConfigurationDTO> SaveAsync(WidgetConfigurationDTO entity, string cultureCode = default);
}
