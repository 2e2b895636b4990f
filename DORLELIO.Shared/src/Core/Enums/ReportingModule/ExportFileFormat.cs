/*
 * Report export formats; CSV is shown as "Excel (CSV)" and is the zero default.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum ExportFileFormat
    {
        [Description("Excel (CSV)")]
        CSV,
        [Description("PDF")]
        PDF
    }
}
