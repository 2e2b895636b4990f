// Stands in for the namespace Telerik.Blazor.Components.Calendar of Telerik UI for Blazor, which
// no registry here serves. 001's _Imports.cs imports it globally and nothing in the project uses
// a type from it, so it holds only the calendar's view levels.
namespace Telerik.Blazor.Components.Calendar
{
    public enum CalendarView
    {
        Month,
        Year,
        Decade,
        Century
    }
}
