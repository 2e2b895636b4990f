using System;
using System.Collections.Generic;
using System.Linq;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;


namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomCategoryOccupancies;

public static class RoomCategoryOccupancyCollectionExtensions{
    /// <summary>
    /// Returns the number of available rooms on the collection of dates based on the free count of the room category.
    ///
    /// Returns the minimum free count of each date.
    ///
    /// Returns 0 if no room categories are in the collection.
    ///
    /// </summary>
    public static int GetAvailableRoomCountInCategory(this ICollection<RoomCategoryOccupancyDTO> roomCategoryOccupancies, Guid categoryId){
        var occupanciesInRoomCategory = roomCategoryOccupancies.Where(x => x.RoomCategoryId == categoryId);

        if (occupanciesInRoomCategory == null || occupanciesInRoomCategory.Count() == 0)
        {
            return 0;
        }

        // Min skips null FreeCount values and yields null only when every one is null, which then
        // becomes 0.
        return occupanciesInRoomCategory.Min(x => x.FreeCount) ?? 0;
    }
    public static int GetAvailableRoomCountInCategoryAndDateRange(this ICollection<RoomCategoryOccupancyDTO> roomCategoryOccupancies, Guid categoryId, DateOnly from, DateOnly until){
        // The until date is excluded, so a stay from the 1st until the 4th counts the nights of
        // the 1st, 2nd and 3rd only.
        var occupanciesInRoomCategory = 
            roomCategoryOccupancies
            .Where(x => x.Date >= from && x.Date < until)
            .Where(x => x.RoomCategoryId == null ? false : x.RoomCategoryId == categoryId);

        // No matching nights in the range means 0 available rather than an exception from Min.
        if (occupanciesInRoomCategory == null || occupanciesInRoomCategory.Count() == 0)
        {
            return 0;
        }

        return occupanciesInRoomCategory.Min(x => x.FreeCount) ?? 0;
    }

    /// <summary>
    /// True only when at least one room stays free on every night in the range.
    /// </summary>
    public static bool CategoryIsAvailableInDateRange(this ICollection<RoomCategoryOccupancyDTO> roomCategoryOccupancies, Guid categoryId, DateOnly from, DateOnly until)
    {
        return roomCategoryOccupancies.GetAvailableRoomCountInCategoryAndDateRange(categoryId, from, until) > 0;
    }


}
