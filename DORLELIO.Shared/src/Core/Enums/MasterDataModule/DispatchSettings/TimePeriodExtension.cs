namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings
{
    /// <summary>
    /// Class with extension member functions for <c>DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings.TimePeriod</c>.
    /// </summary>
    public static class TimePeriodExtension
    {
        /// <summary>
        /// Applies a <c>DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings.TimePeriod</c> on a given reference datetime and interval.
        /// </summary>
        /// <param name="period">The given time period (e.g. day, time window, ...).</param>
        /// <param name="referenceDate">The given reference datetime.</param>
        /// <param name="interval"> The given interval (in time period unit) by which the value will be adjusted.</param>
        /// <returns>The adjusted datetime value.</returns>
        public static DateTime Apply(this TimePeriod? period, DateTime referenceDate, int interval)
        {
            // Direct means dispatch at the reference time itself, so the interval is ignored; a
            // null period reaches the switch and also returns the date unchanged.
            if (period == TimePeriod.Direct)
                return referenceDate;
            // Negative intervals move the time backwards, e.g. Hours with -2 on 10:00 gives 08:00.
            // Any other period value leaves the date as it is.
            referenceDate = period switch
            {
                TimePeriod.Days => referenceDate.AddDays(interval),
                TimePeriod.Hours => referenceDate.AddHours(interval),
                TimePeriod.Minutes => referenceDate.AddMinutes(interval),
                _ => referenceDate
            };
            return referenceDate;
        }
    }
}
