/*
 * Proxy contract for reporting categories, adding nothing to the entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.ReportingModule.Interfaces.Preferences;

public interface ICategoryProxy : IEntityProxy<CategoryDTO>
{
}
