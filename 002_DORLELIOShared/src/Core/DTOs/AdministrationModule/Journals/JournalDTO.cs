using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AdministrationModule.Journals;

public class JournalDTO : EntityDTO
{
}
