/*
 * Carries a date range for a queued job as From and Until dates.
 */
namespace DORLELIO.WebAPI.QueueModule.Shared.Models.JobParameter
{
	public class RangeParameter
	{
		public DateOnly From { get; set; }
		public DateOnly Until { get; set; }
	}
}
