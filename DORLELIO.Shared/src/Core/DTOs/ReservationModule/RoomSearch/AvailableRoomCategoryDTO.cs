/*
 * Describes one room category in a room search result, with free and check-in-ready counts,
 * restriction messages and packages. Two factory methods build the two shapes: Available leaves
 * the messages empty, and Restricted leaves the packages empty.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public record AvailableRoomCategoryDTO(
    Guid Id,
    string Name,
    string Description,
    IEnumerable<FileDTO> Files,
    int FreeCount,
    int ReadyForCheckinCount,
    IEnumerable<string> RestrictionMessages,
    IEnumerable<AvailablePackageDTO> Packages,
    string Size, int? MaximumNumberOfGuests)
{
    /// <summary>
    /// Availability rests on the free count alone, so a restricted category that still has free
    /// rooms reports true.
    /// </summary>
    public bool IsAvailable => FreeCount > 0;

    public static AvailableRoomCategoryDTO Available(
        Guid id, string name, string description,
        IEnumerable<FileDTO> files,
        int freecount,
        int readyForCheckinCount,
        IEnumerable<AvailablePackageDTO> availablePackages,
        string size, int? maximumNumberOfGuests)
        => new(id, name, description, files, freecount, readyForCheckinCount, Enumerable.Empty<string>(), availablePackages, size, maximumNumberOfGuests);

    /// <summary>
    /// Passes freecount for both counts, so ReadyForCheckinCount equals FreeCount on a restricted
    /// category.
    /// </summary>
    public static AvailableRoomCategoryDTO Restricted(
        Guid id, string name, string description,
        IEnumerable<FileDTO> files,
        int freecount,
        IEnumerable<string> restrictionMessages,
        string size, int? maximumNumberOfGuests)
        => new(id, name, description, files, freecount, freecount, restrictionMessages, Enumerable.Empty<AvailablePackageDTO>(), size, maximumNumberOfGuests);
}
