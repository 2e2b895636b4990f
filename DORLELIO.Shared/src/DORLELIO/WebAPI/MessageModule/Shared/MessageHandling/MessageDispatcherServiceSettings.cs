/*
 * Holds the dispatcher's retry count setting, which defaults to three retries.
 */
namespace DORLELIO.WebAPI.MessageModule.Shared.MessageHandling;

public class MessageDispatcherServiceSettings
{
	public int CountOfRetries { get; set; } = 3;
}
