/*
 * Names a price list to save, together with a list of related price list identifiers.
 */
namespace DORLELIO.WebAPI.QueueModule.Shared.Models.JobParameter
{
	public class SavePriceListParameter
	{
		public Guid PriceListId { get; set; }
		public List<Guid> InheritedPriceLists { get; set; }
	}
}
