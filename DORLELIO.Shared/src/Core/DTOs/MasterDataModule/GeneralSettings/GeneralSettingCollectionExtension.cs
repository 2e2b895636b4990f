/*
 * Reads the standard check-in and check-out times from the general settings by setting name, and
 * returns midnight (00:00) when the collection is null, the setting is missing or null, or its
 * text is not a valid time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.GeneralSettings
{
    public static class GeneralSettingCollectionExtension
    {
        public static TimeOnly GetStandardCheckInTime(this IEnumerable<GeneralSettingDTO> generalSettings)
        {
            if (generalSettings is null)
                return new TimeOnly(0,0);

            //CheckInTime
            string timeString = generalSettings.FirstOrDefault(x => x.Name == "CheckInTime")?.Value;
            // This is null both when no setting matches and when the match has a null Value; with
            // duplicate names only the first is read.
            if (timeString is null)
                return new TimeOnly(0, 0);

            TimeOnly time;
            // A value such as "14:00" parses to 14:00, while empty or malformed text falls back to
            // midnight.
            if (!TimeOnly.TryParse(timeString, out time))
                return new TimeOnly(0, 0);


            return time;
        }

        public static TimeOnly GetStandardCheckOutTime(this IEnumerable<GeneralSettingDTO> generalSettings)
        {
            if (generalSettings is null)
                return new TimeOnly(0, 0);

            //CheckOutTime
            string timeString = generalSettings.FirstOrDefault(x => x.Name == "CheckOutTime")?.Value;
            if (timeString is null)
                return new TimeOnly(0, 0);

            TimeOnly time;
            // This uses the same parsing and midnight fallback as the check-in lookup.
            if (!TimeOnly.TryParse(timeString, out time))
                return new TimeOnly(0, 0);


            return time;
        }
    }
}
