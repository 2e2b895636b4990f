/*
 * Message, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MessageModule;

public class MessageDTO : EntityDTO
{
}
