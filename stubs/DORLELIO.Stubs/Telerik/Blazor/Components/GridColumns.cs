// Stands in for GridColumn, GridCheckboxColumn and GridSearchBox of Telerik UI for Blazor, which
// no registry here serves: a bound column, the selection column and the toolbar search box of
// TelerikGrid, written from their callers.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor.Components.Common.Grid.Column;

namespace Telerik.Blazor.Components
{
    /// <summary>What a column and the search box need from the grid they sit in.</summary>
    internal interface IGridColumnHost
    {
        GridSelectionMode SelectionMode { get; }

        string SearchText { get; }

        bool AllSelected { get; }

        void AddColumn(GridColumnBase column);

        void RemoveColumn(GridColumnBase column);

        bool IsSelected(object item);

        Task SelectAllAsync(bool select);

        Task SearchAsync(string text);
    }

    /// <summary>Shows the value of Field (a property name or dotted path) of each row.</summary>
    public class GridColumn : GridColumnBase
    {
        [Parameter] public string Field { get; set; }

        /// <summary>Header text; Field when not set.</summary>
        [Parameter] public string Title { get; set; }

        internal override string SortField => Field;

        internal override void RenderHeader(RenderTreeBuilder builder)
        {
            if (HeaderTemplate != null)
            {
                builder.AddContent(0, HeaderTemplate);
                return;
            }
            builder.AddContent(1, Title ?? Field);
        }

        internal override void RenderCell(RenderTreeBuilder builder, object item)
        {
            builder.AddContent(0, ValueOf(item, Field)?.ToString());
        }

        internal static object ValueOf(object item, string path)
        {
            object current = item;
            foreach (string part in (path ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
            {
                if (current == null)
                {
                    return null;
                }
                current = current.GetType().GetProperty(part)?.GetValue(current);
            }
            return current;
        }
    }

    /// <summary>
    /// A checkbox per row showing whether it is selected (a click on the row selects it). The
    /// header holds HeaderTemplate or, with SelectAll in multiple selection, a select-all box.
    /// </summary>
    public class GridCheckboxColumn : GridColumnBase
    {
        [Parameter] public bool SelectAll { get; set; } = true;

        internal override void RenderHeader(RenderTreeBuilder builder)
        {
            if (HeaderTemplate != null)
            {
                builder.AddContent(0, HeaderTemplate);
                return;
            }
            if (SelectAll && Grid?.SelectionMode == GridSelectionMode.Multiple)
            {
                builder.OpenElement(1, "input");
                builder.AddAttribute(2, "type", "checkbox");
                builder.AddAttribute(3, "class", "k-checkbox");
                builder.AddAttribute(4, "checked", Grid.AllSelected);
                builder.AddAttribute(5, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(Grid, e => Grid.SelectAllAsync(e.Value is bool on && on)));
                builder.CloseElement();
            }
        }

        internal override void RenderCell(RenderTreeBuilder builder, object item)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "checkbox");
            builder.AddAttribute(2, "class", "k-checkbox");
            builder.AddAttribute(3, "tabindex", "-1");
            builder.AddAttribute(4, "checked", Grid?.IsSelected(item) ?? false);
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Text box in the grid's toolbar; the grid keeps the rows whose text columns contain the text.
    /// </summary>
    public class GridSearchBox : ComponentBase
    {
        [CascadingParameter] internal IGridColumnHost Grid { get; set; }

        [Parameter] public string Class { get; set; }

        [Parameter] public string Placeholder { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "search");
            builder.AddAttribute(2, "class", "k-searchbox " + Class);
            builder.AddAttribute(3, "placeholder", Placeholder);
            builder.AddAttribute(4, "value", Grid?.SearchText);
            builder.AddAttribute(5, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Grid?.SearchAsync(e.Value?.ToString()) ?? Task.CompletedTask));
            builder.CloseElement();
        }
    }
}
