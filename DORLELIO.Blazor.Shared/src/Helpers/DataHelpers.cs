/*
 * Turns report period names into start and end dates and formats tile values for display.
 * GetPeriodData works from the local clock (DateTime.Now). GetIndicatorValue collects the summary
 * values for one indicator, sums them or averages them depending on the indicator's output type,
 * and hands the result to GetItemValue for formatting. GetTilePeriod builds a date-only label from
 * a PeriodDTO.
 */
using DORLELIO.Shared.Core.DTOs.ReportingModule.Reports;
using DORLELIO.Shared.Core.Enums.ReportingModule;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;
using DORLELIO.Shared.Core.DTOs.ReportingModule.Summaries;
using System.Globalization;

namespace DORLELIO.Blazor.Shared.Helpers
{
    public static class DataHelpers
    {
        public static PeriodDTO? GetPeriodData(string period)
        {
            var periodDTO = new PeriodDTO();
            // The string must exactly match a ReportPeriod member name, including case. Unknown
            // names return null before Enum.Parse can throw.
            if (!Enum.IsDefined(typeof(ReportPeriod), period))
            {
                return null;
            }

            ReportPeriod reportPeriod = (ReportPeriod)Enum.Parse(typeof(ReportPeriod), period);

            DateTime dateTime = DateTime.Now;
            DateTime now = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 00, 00, 00, 000);
            DateTime nowEnd = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59, 999);

            // Despite their names, these hold the current year and month; the cases below add or
            // subtract from them.
            int lastyear = dateTime.Year;
            int lastmonth = dateTime.Month;

            DateTime firstDayTime;
            DateTime lastDayTime;

            switch (reportPeriod)
            {
                case ReportPeriod.LastYear:

                    // last year: 01.01 00:00 - 31.12 23:59:59
                    firstDayTime = new DateTime(lastyear - 1, 1, 1);
                    lastDayTime = firstDayTime.AddYears(1).AddSeconds(-1);
                    break;
                case ReportPeriod.LastMonth:

                    // last month: month -1 first 00:00 - end 24:00
                    firstDayTime = new DateTime(dateTime.Year, lastmonth, 1).AddMonths(-1);
                    lastDayTime = firstDayTime.AddMonths(1).AddSeconds(-1);
                    break;
                case ReportPeriod.LastWeek:
                    // last week: the monday last week to sunday last week 23:59:59
                    firstDayTime = now.AddDays(-(((int)dateTime.DayOfWeek + 6) % 7) - 7);
                    lastDayTime = firstDayTime.AddDays(7).AddSeconds(-1);
                    break;
                case ReportPeriod.LastDay:
                    // yesterday: yesterday 00:00 - yesterday 23:59:59
                    firstDayTime = now.AddDays(-1);
                    lastDayTime = nowEnd.AddDays(-1);
                    break;
                case ReportPeriod.CurrentYear:
                    // year to date: actual year 01.01 00:00 - now
                    firstDayTime = new DateTime(lastyear, 1, 1);
                    // The "Current" periods end at the present time, while the "ToEnd" periods end
                    // at the last second of the period.
                    lastDayTime = dateTime;
                    break;
                case ReportPeriod.CurrentMonth:
                    // actual month: actual month 1 00:00 - now
                    firstDayTime = new DateTime(lastyear, lastmonth, 1);
                    lastDayTime = dateTime;
                    break;
                case ReportPeriod.CurrentWeek:
                    // actual week: actual monday 00:00 - now
                    firstDayTime = now.AddDays(-(((int)now.DayOfWeek + 6) % 7));
                    lastDayTime = dateTime;
                    break;
                case ReportPeriod.CurrentDay:
                    // today: today 00:00 - now
                    firstDayTime = now;
                    lastDayTime = dateTime;
                    break;
                case ReportPeriod.CurrentYearToEnd:
                    // this year: 01.01 00:00 - ende year 24:00
                    firstDayTime = new DateTime(lastyear, 1, 1);
                    // Subtracting one second from the next period's start gives an end like
                    // 23:59:59.000. The nowEnd-based cases end at 23:59:59.999 instead.
                    lastDayTime = firstDayTime.AddYears(1).AddSeconds(-1);
                    break;
                case ReportPeriod.CurrentMonthToEnd:
                    // month: first 00:00 - end 24:00
                    firstDayTime = new DateTime(lastyear, lastmonth, 1);
                    lastDayTime = firstDayTime.AddMonths(1).AddSeconds(-1);
                    break;
                case ReportPeriod.CurrentWeekToEnd:
                    // current week: current monday (00:00:00) - sunday 23:59:59
                    firstDayTime = now.AddDays(-(((int)now.DayOfWeek + 6) % 7));
                    lastDayTime = firstDayTime.AddDays(7).AddSeconds(-1);
                    break;
                case ReportPeriod.CurrentDayToEnd:
                    // current day: current day 00:00:00 - 23:59:59;
                    firstDayTime = now;
                    lastDayTime = nowEnd;
                    break;
                case ReportPeriod.NextYear:
                    firstDayTime = new DateTime(lastyear + 1, 1, 1);
                    lastDayTime = firstDayTime.AddYears(1).AddSeconds(-1);
                    break;
                case ReportPeriod.NextMonth:
                    firstDayTime = new DateTime(lastyear, lastmonth, 1).AddMonths(1);
                    lastDayTime = firstDayTime.AddMonths(1).AddSeconds(-1);
                    break;
                case ReportPeriod.NextWeek:
                    // Moves forward 7 days from this week's Monday; for example, on a Wednesday
                    // this is -2 + 7 = 5 days ahead.
                    firstDayTime = now.AddDays(-(((int)now.DayOfWeek + 6) % 7) + 7);
                    lastDayTime = firstDayTime.AddDays(7).AddSeconds(-1);
                    break;
                case ReportPeriod.NextDay:
                    firstDayTime = now.AddDays(1);
                    lastDayTime = nowEnd.AddDays(1);
                    break;
                default:
                    return null;
            }

            periodDTO.StartDate = firstDayTime;
            periodDTO.EndDate = lastDayTime;

            return periodDTO;
        }

        public static string GetTilePeriod(PeriodDTO period)
        {
            // Only the dates are shown, in the current culture's short date format, so the times
            // are dropped.
            return period.StartDate.ToShortDateString().ToString() + " - " + period.EndDate.ToShortDateString().ToString();
        }

        /// <summary>
        /// Integer rounds to whole units, while Average and Percent round to the given precision.
        /// The "0.00" format then always prints two decimals, so 3.456 as Integer gives "3.00" and
        /// with precision 1 gives "3.50" for Percent. Percent adds " %" and Currency adds a space
        /// and the symbol.
        /// </summary>
        public static string GetItemValue(decimal value, TileOutputType tileOutputType, int precision = 2, string currencySymbol = "€")
        {
            value = Convert.ToDecimal(value, new CultureInfo("en-EN"));

            if (tileOutputType == TileOutputType.Integer)
            {
                value = Math.Round(value);
            }

            if (tileOutputType == TileOutputType.Average || tileOutputType == TileOutputType.Percent)
            {
                value = Math.Round(value, precision);
            }

            string valueString = value.ToString("0.00");

            if (tileOutputType == TileOutputType.Percent && valueString != string.Empty && valueString.Length > 0)
            {
                valueString += " %";
            }

            if (tileOutputType == TileOutputType.Currency && valueString != string.Empty && valueString.Length > 0)
            {
                valueString = value.ToString("0.00") + " " + currencySymbol;
            }

            return valueString;
        }

        public static string GetItemValue(int value, TileOutputType tileOutputType)
        {
            return GetItemValue(Convert.ToDecimal(value), tileOutputType);
        }

        /// <summary>
        /// The string is parsed with the "en-EN" culture; a string that cannot be parsed throws,
        /// and precision and symbol keep their defaults.
        /// </summary>
        public static string GetItemValue(string value, TileOutputType tileOutputType)
        {
            return GetItemValue(Convert.ToDecimal(value, new CultureInfo("en-EN")), tileOutputType);
        }

        public static string GetIndicatorValue(List<SummaryDTO> summaryDTOs, List<IndicatorDTO> indicatorPreferences, Guid indicatorId, string currenySymbol = "€", int precision = 0)
        {
            // An empty or missing set of inputs returns "", while an indicator that has no
            // summaries returns "--".
            if(!summaryDTOs.Any())
            {
                return "";
            }

            if (!indicatorPreferences.Any())
            {
                return "";
            }

            IndicatorDTO? indicatorPreference = indicatorPreferences.Where(x => x.Id == indicatorId).FirstOrDefault();

            if(indicatorPreference == null)
            {
                return "";
            }

            // if there is no value in the view models, return empty or minus

            var viewModels = summaryDTOs.Where(x => x.IndicatorId == indicatorId);

            if(!viewModels.Any())
            {
                return "--";
            }
            
            // get the value
            decimal resultValue = 0.0M;
            int resultCounter = 0;

            foreach(SummaryDTO viewModelData in viewModels)
            {
                // Empty values are skipped and are not counted. A null value converts to zero and
                // is counted.
                if(viewModelData.Value == string.Empty)
                {
                    continue;
                }

                try
                {
                    resultValue += Convert.ToDecimal(viewModelData.Value, new CultureInfo("en-EN"));
                    resultCounter++;
                }
                catch (Exception e)
                {
                    Logging.Log(viewModelData.Value, 1, "ERROR in: viewModel.Value");
                    Logging.Log(e.Message, 1, caller: nameof(GetIndicatorValue));
                }
            }

            // Percent and Average give the mean of the parsed values, and other types give their
            // sum. For example, Average over "10", "20" and "" is 30 / 2 = 15, which prints
            // "15.00" with the default precision of 0.
            if ((indicatorPreference.TileOutputType == TileOutputType.Percent || indicatorPreference.TileOutputType == TileOutputType.Average) && resultCounter > 0)
            {
                resultValue /= resultCounter;
            }

            return DataHelpers.GetItemValue(resultValue, indicatorPreference.TileOutputType, precision, currenySymbol);
        }
    }
}
