/*
 * Contact shown in a dashboard widget, with display name and rank.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class DashboardWidgetContactDTO : EntityDTO
{
    public string DisplayName { get; set; }
    public int Rank { get; set; }
}
