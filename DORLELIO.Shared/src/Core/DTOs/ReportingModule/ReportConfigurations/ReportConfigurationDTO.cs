/*
 * Bundles the settings for one report request: report type, title, department and cash journal
 * filters, compressed-view switches, and either a single Date or a From/Until range. Both filters
 * start as empty strings, and ShowTitle and EnableTimeSpan start as true.
 */
using DORLELIO.Shared.Core.Enums.ReportingModule;
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.ReportConfigurations
{
    public class ReportConfigurationDTO
    {
        public ReportType ReportType { get; set; }

        public string Title { get; set; }
        public bool ShowTitle { get; set; } = true;

        public string DepartmentFilter { get; set; } = string.Empty;
        public string CashJournalFilter { get; set; } = string.Empty;

        public bool CanSelectDepartments { get; set; }
        public bool EnableCashJournals { get; set; }

        public bool CanGenerateCompressedView { get; set; }
        public bool EnableTimeSpan { get; set; } = true;
        public bool GenerateCompressedView { get; set; }
        public bool SwitchDateAndTimeSpanInCompressedView;

        public bool EnableDate { get; set; }
        public bool DisableFutureDates { get; set; }
        /// <summary>
        /// DateTime.Now is read when each instance is built, so Date, From and Until all start on
        /// that day unless a caller sets them.
        /// </summary>
        public DateOnly Date { get; set; } = DateTime.Now.ToDateOnly();

        public DateOnly From { get; set; } = DateTime.Now.ToDateOnly();
        public DateOnly Until { get; set; } = DateTime.Now.ToDateOnly();

        public Tuple<string, string>[] Parameters { get; set; }

        /// <summary>
        /// This is the only constructor, so every instance must be given a ReportType. Parameters
        /// stays null until it is assigned.
        /// </summary>
        public ReportConfigurationDTO(ReportType reportType)
        {
            ReportType = reportType;
        }
    }
}
