/*
 * Prices a stay from per-year daily price records, each holding one property per calendar day
 * named "Day" plus day and month as ddMM. Every method filters the records by category, package
 * and rate template. Adult prices also filter by person count, and child prices by child level and
 * bed type. Each method then walks start.EachDay(end), taking the first record whose Year matches
 * the day. Totals add the adult result to one child result per child level, and per-day results
 * are merged by date.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

public static class DailyPricesCollectionExtension
{

    /// <summary>
    /// The total is the adult sum plus one sum per child level; an empty childLevels leaves only
    /// the adult part.
    /// </summary>
    public static decimal GetTotalPrice(this IEnumerable<DailyPricesV2DTO> dailyPrices, DateOnly start, DateOnly end, Guid categoryId, Guid packageId, Guid rateTemplateId,
        int adultsCount, IEnumerable<ReservationRoomChildLevelDTO> childLevels)
    {
        var adultTotal = dailyPrices.GetTotalPriceInDateRangeForAdult(start, end, categoryId, packageId, rateTemplateId, adultsCount);

        var childTotal = 0m;

        foreach (var childLevel in childLevels)
            childTotal += dailyPrices.GetTotalPriceInDateRangeForChild(start, end, categoryId, packageId, rateTemplateId, childLevel);

        return adultTotal + childTotal;
    }

    /// <summary>
    /// Amounts from adults and every child level are collected first, then grouped by date and
    /// summed, so each date appears once, in order of first occurrence; nothing runs until the
    /// result is enumerated.
    /// </summary>
    public static IEnumerable<(DateOnly Day, decimal Price)> GetLogisPerDay(this IEnumerable<DailyPricesV2DTO> dailyPrices, DateOnly start, DateOnly end, Guid categoryId, Guid packageId,
        Guid rateTemplateId, int adultsCount, IEnumerable<ReservationRoomChildLevelDTO> childLevels)
    {
        var prices = new List<(DateOnly Day, decimal Price)>();

        var adults = dailyPrices.GetLogisPerDayForAdults(start, end, categoryId, packageId, rateTemplateId, adultsCount);

        prices.AddRange(adults);

        foreach (var childLevel in childLevels)
        {
            var children = dailyPrices.GetLogisPerDayForChildren(start, end, categoryId, packageId, rateTemplateId, childLevel);

            prices.AddRange(children);
        }

        var days = prices.GroupBy(x => x.Day);

        foreach (var day in days)
            yield return new(day.Key, day.Sum(x => x.Price));
    }

    public static IEnumerable<(DateOnly Day, decimal Price)> GetLogisPerDayForAdults(this IEnumerable<DailyPricesV2DTO> dailyPrices, DateOnly start, DateOnly end, Guid categoryId, Guid packageId,
        Guid rateTemplateId, int adultsCount)
    {
        // Where is deferred, so this filter is re-run for every day's FirstOrDefault lookup.
        var filtered = dailyPrices.Where(x => x.RoomCategoryId == categoryId
                                           && x.PackageId == packageId
                                           && x.RateTemplateId == rateTemplateId
                                           && x.PersonCount == adultsCount);

        foreach (var day in start.EachDay(end))
        {
            decimal price;

            // A day equal to end is emitted with price 0 without any record lookup, so it appears
            // even when no record matches.
            if (day == end)
                price = 0m;
            else
            {
                var dailyPrice = filtered.FirstOrDefault(x => x.Year == day.Year);

                // With no record for that year, the day is left out entirely rather than emitted
                // as zero.
                if (dailyPrice == null)
                    continue;

                // The property name is built from the day, so 5 March becomes Day0503; a null
                // value counts as 0.
                price = ((decimal?)dailyPrice.GetType().GetProperty("Day" + day.ToString("ddMM")).GetValue(dailyPrice)).GetValueOrDefault();
            }
            yield return new(day, price);
        }
    }

    public static IEnumerable<(DateOnly Day, decimal Price)> GetLogisPerDayForChildren(this IEnumerable<DailyPricesV2DTO> dailyPrices, DateOnly start, DateOnly end, Guid categoryId, Guid packageId,
        Guid rateTemplateId, ReservationRoomChildLevelDTO childLevel)
    {
        var filtered = dailyPrices.Where(x => x.RoomCategoryId == categoryId
                                           && x.PackageId == packageId
                                           && x.RateTemplateId == rateTemplateId
                                           && x.ChildLevelId == childLevel.ChildLevelId
                                           && x.BedType == childLevel.BedType);

        foreach (var day in start.EachDay(end))
        {

            decimal price;

            if (day == end)
                price = 0m;
            else
            {
                var dailyPrice = filtered.FirstOrDefault(x => x.Year == day.Year);

                if (dailyPrice == null)
                    continue;

                price = ((decimal?)dailyPrice.GetType().GetProperty("Day" + day.ToString("ddMM")).GetValue(dailyPrice)).GetValueOrDefault();
            }

            // The day price is multiplied by the child level's Amount, so 40 with Amount 2 gives
            // 80.
            yield return new(day, price * childLevel.Amount);
        }
    }

    public static decimal GetTotalPriceInDateRangeForAdult(this IEnumerable<DailyPricesV2DTO> dailyPrices, DateOnly start, DateOnly end, Guid categoryId, Guid packageId, Guid rateTemplateId, int adultsCount)
    {
        var total = 0m;

        var filtered = dailyPrices.Where(x => x.RoomCategoryId == categoryId
                                           && x.PackageId == packageId
                                           && x.RateTemplateId == rateTemplateId
                                           && x.PersonCount == adultsCount);

        foreach (var day in start.EachDay(end))
        {
            var dailyPrice = filtered.FirstOrDefault(x => x.Year == day.Year);

            // A day whose year has no record adds nothing, so only the days covered by a record
            // are priced.
            if (dailyPrice != null)
            {
                var packagePriceForDay = (decimal?)dailyPrice.GetType().GetProperty("Day" + day.ToString("ddMM")).GetValue(dailyPrice);

                if (day != end)
                {
                    // Adult nights also add package prices: FirstNightPackagePrice on the start
                    // night and FollowingNightPackagePrice afterwards. For start 1 Mar, end 4 Mar,
                    // 100 per day and package prices 20 then 10, the total is 120 + 110 + 110 =
                    // 340, and the end day adds nothing.
                    if (day == start)
                        total += packagePriceForDay.GetValueOrDefault() + dailyPrice.FirstNightPackagePrice;
                    else
                        total += packagePriceForDay.GetValueOrDefault() + dailyPrice.FollowingNightPackagePrice;
                }
            }
        }

        return total;
    }

    public static decimal GetTotalPriceInDateRangeForChild(this IEnumerable<DailyPricesV2DTO> dailyPrices, DateOnly start, DateOnly end, Guid categoryId, Guid packageId, Guid rateTemplateId,
        ReservationRoomChildLevelDTO childLevel)
    {
        var total = 0m;

        var filtered = dailyPrices.Where(x => x.RoomCategoryId == categoryId
                                           && x.PackageId == packageId
                                           && x.RateTemplateId == rateTemplateId
                                           && x.ChildLevelId == childLevel.ChildLevelId
                                           && x.BedType == childLevel.BedType);

        foreach (var day in start.EachDay(end))
        {
            var dailyPrice = filtered.FirstOrDefault(x => x.Year == day.Year);

            if (dailyPrice == null)
                continue;

            var packagePriceForDay = (decimal?)dailyPrice.GetType().GetProperty("Day" + day.ToString("ddMM")).GetValue(dailyPrice);

            // Child totals use only the day price times Amount, with no package prices, and the
            // end day adds nothing.
            if (day != end)
            {
                total += packagePriceForDay.GetValueOrDefault() * childLevel.Amount;
            }
        }

        return total;
    }
}
