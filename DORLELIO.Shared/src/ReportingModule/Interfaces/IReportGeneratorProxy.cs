using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReportingModule.ReportConfigurations;
using DORLELIO.Shared.Core.DTOs.ReportTemplates;

namespace DORLELIO.Shared.ReportingModule.Interfaces
{
    /// <summary>
    /// Defines the methods a report generator proxy must implement
    /// </summary>
    public interface IReportGeneratorProxy
    {
        /// <summary>
        /// Generates the report for the given report configuration
        /// </summary>
        /// <param name="configuration">Configuration of the report to generate</param>
        /// <returns>Rendered report</returns>
        Task<ReportRendererDTO> GenerateReportAsync(ReportConfigurationDTO configuration);
    }
}
