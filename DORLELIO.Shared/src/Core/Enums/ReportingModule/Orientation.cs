/*
 * Page orientation for report output; Portrait is the zero default.
 */
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum Orientation
    {
        Portrait,
        Landscape
    }
}
