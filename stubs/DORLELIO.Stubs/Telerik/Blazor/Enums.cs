// Stands in for the grid option enums of Telerik.Blazor (Telerik UI for Blazor), which no registry
// here serves: GridSelectionMode, GridScrollMode, GridFilterMode and FilterMenuType, written from
// their callers.
namespace Telerik.Blazor
{
    public enum GridSelectionMode
    {
        None,
        Single,
        Multiple
    }

    /// <summary>Virtual reads the rows a page at a time through OnRead.</summary>
    public enum GridScrollMode
    {
        Scrollable,
        Virtual
    }

    public enum GridFilterMode
    {
        None,
        FilterRow,
        FilterMenu
    }

    public enum FilterMenuType
    {
        Menu,
        CheckBoxList
    }
}
