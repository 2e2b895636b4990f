// Stands in for the column base of Telerik.Blazor.Components.Common.Grid.Column (Telerik UI for
// Blazor), which no registry here serves: what GridColumn and GridCheckboxColumn share, namely
// registering with the grid around them and drawing their header and cells inside it.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Telerik.Blazor.Components.Common.Grid.Column
{
    public abstract class GridColumnBase : ComponentBase, IDisposable
    {
        [CascadingParameter] internal IGridColumnHost Grid { get; set; }

        [Parameter] public string Width { get; set; }

        [Parameter] public RenderFragment HeaderTemplate { get; set; }

        /// <summary>The member the grid sorts and searches by when this column is used; none here.</summary>
        internal virtual string SortField => null;

        protected override void OnInitialized()
        {
            Grid?.AddColumn(this);
        }

        /// <summary>The column itself draws nothing; the grid draws its header and cells.</summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
        }

        internal abstract void RenderHeader(RenderTreeBuilder builder);

        internal abstract void RenderCell(RenderTreeBuilder builder, object item);

        public void Dispose()
        {
            Grid?.RemoveColumn(this);
        }
    }
}
