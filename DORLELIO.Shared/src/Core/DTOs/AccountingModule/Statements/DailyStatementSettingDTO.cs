/*
 * Daily statement setting, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;

public class DailyStatementSettingDTO : EntityDTO
{
}
