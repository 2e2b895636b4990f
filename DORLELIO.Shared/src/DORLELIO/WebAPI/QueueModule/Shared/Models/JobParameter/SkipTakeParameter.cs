/*
 * Carries paging values for a queued job: how many items to skip and how many to take.
 */
namespace DORLELIO.WebAPI.QueueModule.Shared.Models.JobParameter
{
	public class SkipTakeParameter
	{
		public int Skip { get; set; }

		public int Take { get; set; }
	}
}
