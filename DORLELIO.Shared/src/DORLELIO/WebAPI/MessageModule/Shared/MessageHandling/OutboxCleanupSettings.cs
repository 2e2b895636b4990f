/*
 * Holds the outbox message archival age in days, which defaults to 120.
 */
namespace DORLELIO.WebAPI.MessageModule.Shared.MessageHandling
{
	public class OutboxCleanupSettings
	{
		public int DaysForArchivationOfMessages { get; set; } = 120;
	}
}
