/*
 * Holds the start and end DateTime of one reporting period.
 */
namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Reports
{
    public class PeriodDTO
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
