/*
 * Holds a price for a date range as a daily and a total amount, with a nested list of further
 * price entries that the constructor starts empty.
 */
namespace DORLELIO.Blazor.Shared.Models.PackageItemsGroupDropdown;

public class NightlyPackagePriceModel
{
	public NightlyPackagePriceModel()
	{
        NightlyPackagePrices = new List<NightlyPackagePriceModel>();
	}
	public DateOnly From { get; set; }
	public DateOnly Until { get; set; }
	public decimal DailyPrice { get; set; }
	public decimal TotalPrice { get; set; }
	public List<NightlyPackagePriceModel> NightlyPackagePrices { get; set; }
}
