/*
 * Loads the widgets of one widget configuration by its id, with an optional culture code.
 */
using System;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.Interfaces;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.WidgetModule;

namespace DORLELIO.Shared.WidgetModule.Interfaces;
public interface IWidgetProxy : IEntityProxy<WidgetDTO>
{
    Task<List<WidgetDTO>> GetForWidgetConfiguration(Guid widgetConfigurationId, string? cultureCode = default);
}
