/*
 * Request object for sending a message, with no base class.
 */
namespace DORLELIO.Shared.Core.DTOs.MessageModule;

public class SendMessageRequestDTO
{
}
