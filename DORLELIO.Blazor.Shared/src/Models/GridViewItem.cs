using DORLELIO.Blazor.Shared.Enums;
using Telerik.Blazor;

namespace DORLELIO.Blazor.Shared.Models;

/// <summary>
/// Stores all client-side informations about a grid's column.
/// </summary>
public class GridViewItem : IComparable<GridViewItem>
{
    /// <summary>
    /// The database column name of the field e.g. for a field Name the db column name would be Name.
    /// </summary>
    public string DbColumn { get; set; }

    public string Identifier { get; set; }

    public string Name { get; set; }

    public GridViewType Type { get; set; }

    /// <summary>
    /// Width defaults to 200.
    /// </summary>
    public int Width { get; set; } = 200;

    public FilterMenuType FilterMenuType { get; set; }

    public bool IsVisible { get; set; } = true;

    public bool ShowFilter { get; set; } = true;

    public string FuncName { get; set; } = string.Empty;

    /// <summary>
    /// Sorts by Name alone. A null Name on this item throws.
    /// </summary>
    public int CompareTo(GridViewItem other)
    {
        return Name.CompareTo(other.Name);
    }
}
