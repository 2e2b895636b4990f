/*
 * Groups invoice items into priced nights and rewrites Logis prices so a total comes out as
 * wanted. GetNights builds the night list: GetPriceForNight looks up one night in it, and
 * AdjustLogisForNight uses that price to work out one new Logis price. AdjustLogisByTotalPrice
 * spreads a target total over all Logis items. Both adjust methods change Price on the passed
 * items in place.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.KeyModule;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
	public static class InvoiceItemsExtensions
	{
		public static IEnumerable<Night>? GetNights(this IEnumerable<InvoiceItemDTO> invoiceItems)
		{
			if (invoiceItems == null)
			{
				yield break;
			}

			if (invoiceItems.Any() == false)
			{
				yield break;
			}

			// The range runs from the earliest to the latest ServiceDate, and each item's
			// ArticleIntervalRhythm then decides which night inside it the item belongs to.
			var start = invoiceItems.Min(x => x.ServiceDate).ToDateOnly();
			var end = invoiceItems.Max(x => x.ServiceDate).ToDateOnly();

			foreach (var date in DateTimeHelper.EachDay(start.Value, end.Value.AddDays(1)))
			{
				// start next night interval
				Night nightlyPrice = new()
				{
					From = date,
					Until = date.AddDays(1)
				};

				var roomItems = new List<InvoiceItemDTO>();

				// Following-night items count in the night that starts on their date, and
				// previous-night kinds count in the night that ends on their date. Example: Logis
				// at 80 dated day 1 and a previous-night breakfast at 10 dated day 2 make the day
				// 1 to day 2 night cost 90.
				roomItems.AddRange(invoiceItems.Where(x => x.ArticleIntervalRhythm.BelongsTo(NightBelonging.FollowingNight) == true && x.ServiceDate.ToDateOnly() == nightlyPrice.From));
				roomItems.AddRange(invoiceItems.Where(x => (x.ArticleIntervalRhythm.BelongsTo(NightBelonging.PreviousNight) == true || x.ArticleIntervalRhythm.BelongsTo(NightBelonging.FirstNightAndPrevious) == true) && x.ServiceDate.ToDateOnly() == nightlyPrice.Until));

				// For the first night only, first-night-and-previous items dated on the start day
				// are also counted, because no earlier night in the range holds that day.
				if (start == nightlyPrice.From)
				{
					roomItems.AddRange(invoiceItems.Where(x => x.ArticleIntervalRhythm.BelongsTo(NightBelonging.FirstNightAndPrevious) && x.ServiceDate.ToDateOnly() == nightlyPrice.From));
				}

				// Nights with no matching items are not yielded, so the sequence can have gaps.
				if (roomItems.Any())
				{
					decimal totalPrice = roomItems.Sum(x => x.TotalPrice);

					nightlyPrice.Price = totalPrice;

					yield return nightlyPrice;
				}
			};
		}

		public static IEnumerable<Night> GetNights(this IEnumerable<InvoiceItemDTO> invoiceItems, int guestCount)
		{
			foreach (Night night in GetNights(invoiceItems))
			{
				// Splits each night's total evenly per guest; a guestCount of zero throws
				// DivideByZeroException once the sequence is enumerated.
				night.Price = night.Price / guestCount;
				yield return night;
			}
		}

		public static decimal GetPriceForNight(this IEnumerable<InvoiceItemDTO> invoiceItems, DateOnly nightFrom, int guestCount)
		{
			// Each yielded night has its own From date, so at most one matches; a night without
			// items gives zero.
			return invoiceItems.GetNights(guestCount).SingleOrDefault(x => x.From == nightFrom)?.Price ?? decimal.Zero;
		}

		public static decimal GetPriceForNight(this IEnumerable<InvoiceItemDTO> invoiceItems, DateOnly nightFrom)
		{
			return invoiceItems.GetNights().SingleOrDefault(x => x.From == nightFrom)?.Price ?? decimal.Zero;
		}

		/// <summary>
		/// Adjust the Logis proportional to a new total price.
		/// </summary>
		/// <param name="invoiceItems"></param>
		/// <param name="newTotalPrice"></param>
		public static void AdjustLogisByTotalPrice(this IEnumerable<InvoiceItemDTO> invoiceItems, decimal newTotalPrice)
		{
			// Items count as Logis only when the article name matches exactly.
			IEnumerable<InvoiceItemDTO> logisItems = invoiceItems.Where(x => x.ArticleName == "Logis") ?? Enumerable.Empty<InvoiceItemDTO>();
			IEnumerable<InvoiceItemDTO> otherItems = invoiceItems.Where(x => x.ArticleName != "Logis") ?? Enumerable.Empty<InvoiceItemDTO>();

			if(logisItems.Any() == false)
			{
				return;
			}

			decimal restAmountForLogis = newTotalPrice - otherItems.Sum(x => x.TotalPrice);
			int accomodationDays = logisItems.Count();

			// Rounding down to cents keeps the spread at or below the remaining amount; for
			// example, 100.00 over three items gives 33.33 each.
			decimal logisPerDay = Math.Round(restAmountForLogis / accomodationDays, 2, MidpointRounding.ToNegativeInfinity);

			logisItems.ToList().ForEach(x => x.Price = logisPerDay);

			// deal with rounding remaining amount
			var restAmount = newTotalPrice - logisItems.Sum(x => x.TotalPrice) - otherItems.Sum(x => x.TotalPrice);

			// With quantities of 1, the 0.01 left over in that example goes onto the
			// earliest-dated Logis item, which becomes 33.34, so all items sum exactly to
			// newTotalPrice.
			logisItems.OrderBy(x => x.ServiceDate).First().Price += restAmount;
		}

		/// <summary>
		/// Adjust the Logis for a date/night, to get a new night price.
		/// </summary>
		/// <param name="invoiceItems"></param>
		/// <param name="nightFrom"></param>
		/// <param name="newNightlyPrice"></param>
		public static void AdjustLogisForNight(this IEnumerable<InvoiceItemDTO> invoiceItems, DateOnly nightFrom, decimal newNightlyPrice)
		{
			// Single throws unless exactly one Logis item carries this date.
			var nightLogis = invoiceItems.Single(x => x.ArticleName == "Logis" && x.ServiceDate.ToDateOnly() == nightFrom);

			decimal logisAmount = nightLogis.Price;

			// Subtracting the Logis price from the night total from GetNights leaves the other
			// items' share. Example: a night of 90 with Logis at 80 and a new price of 100 sets
			// Logis to 90.
			decimal dayPurchaseSumWithoutLogis = invoiceItems.GetPriceForNight(nightFrom) - logisAmount;

			decimal newLogisPrice = newNightlyPrice - dayPurchaseSumWithoutLogis;

			nightLogis.Price = newLogisPrice;
		}

		public static bool KeyAccessIsBooked(this IEnumerable<InvoiceItemDTO>? invoiceItems, KeyAccessDTO access)
		{
			if (invoiceItems == null)
			{
				return false;
			}

			// The access counts as booked when any item references the same article.
			return invoiceItems.Any(x => x.ArticleId == access.ArticleId);
		}
	}
}
