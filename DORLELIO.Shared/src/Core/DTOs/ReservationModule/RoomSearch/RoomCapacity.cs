/*
 * Filters room-category availability by capacity: RoomCapacity turns adults and children into a
 * guest count and an extra-bed count, and the extension method checks both against each category's
 * limits, lazily yielding the categories that fit.
 */
using System.Collections.Immutable;
using AntDesign;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public static class RoomCapacity
{
    public static int CalculateGuestCount(
        int adultsCount,
        IEnumerable<ReservationRoomChildLevelDTO> children)
    {
        var actualPersonCount = adultsCount;

        // Only regular-bed children count as guests, each adding its Amount; 2 adults plus a
        // regular-bed entry of 1 gives 3.
        children
            .Where(x =>
                x.BedType == BedType.RegularBed)
            .ForEach(x => actualPersonCount += x.Amount);

        return actualPersonCount;
    }

    public static int CalculateExtraBeds(
        IEnumerable<ReservationRoomChildLevelDTO> children)
    {
        // Extra and baby beds share one total; no children gives 0.
        var extraBedsCount =
            children
                .Where(x =>
                    x.BedType is BedType.ExtraBed or BedType.BabyBed)
                .Aggregate(0, (a, b) => a + b.Amount);

        return extraBedsCount;
    }
}

public static class AvailableCountPerRoomCategoryDTOExtensions
{
    public static IEnumerable<AvailableCountPerRoomCategoryDTO> FilterByRoomCategoryCapacity(
        this IEnumerable<AvailableCountPerRoomCategoryDTO> availableCountPerRoomCategories,
        int personCount,
        IEnumerable<ReservationRoomChildLevelDTO> children)
    {
        var actualPersonCount = RoomCapacity.CalculateGuestCount(personCount, children);
        var extraBedsCount = RoomCapacity.CalculateExtraBeds(children);

        foreach (var availability in availableCountPerRoomCategories)
        {
            if (availability.Category == null) continue;
            // An unset minimum counts as 0 and unset maximums as 999, so a missing limit never
            // excludes a category.
            if (availability.Category.MinimumNumberOfGuests.GetValueOrDefault(0) > actualPersonCount) continue;
            if (availability.Category.MaximumNumberOfGuests.GetValueOrDefault(999) < actualPersonCount) continue;
            if (availability.Category.MaximumExtraBeds.GetValueOrDefault(999) < extraBedsCount) continue;

            yield return availability;
        }
    }
}
