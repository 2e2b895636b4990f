/*
 * Dashboard tile, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class DashboardTileDTO : EntityDTO
{
}
