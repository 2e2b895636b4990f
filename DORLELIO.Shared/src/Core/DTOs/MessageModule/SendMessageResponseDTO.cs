/*
 * Answer object to a message send, with no base class.
 */
namespace DORLELIO.Shared.Core.DTOs.MessageModule;

public class SendMessageResponseDTO
{
}
