using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AdministrationModule.DataSyncs;

public class TableSyncDTO : EntityDTO
{
}
