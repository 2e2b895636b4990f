/*
 * Click protocol element, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClickProtocolElements;

public class ClickProtocolElementDTO : EntityDTO
{
}
