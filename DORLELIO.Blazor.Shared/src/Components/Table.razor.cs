/*
 * Lays out a table as a TableHeader followed by a body div holding the caller's GridContent.
 * Header settings pass straight through. Filter text typed in the header comes back through
 * OnTextChangeHandler to the caller's OnTextChange, and column changes go to the caller's
 * AvailableColumnsChanged callback.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Models;

namespace DORLELIO.Blazor.Shared.Components
{
    public class Table : ComponentBase
    {
        [Inject]
        private ILogger<Table> logger { get; set; }

        [Parameter]
        public EventCallback<string> OnTextChange { get; set; }

        /// <summary>
        /// Defaults to an empty list, so the header receives null only if a caller passes one.
        /// </summary>
        [Parameter]
        public List<GridViewItem> AvailableColumns { get; set; } = new List<GridViewItem>();
        [Parameter]
        public string? Title { get; set; }

        [Parameter]
        public EventCallback<List<GridViewItem>> AvailableColumnsChanged { get; set; }

        [Parameter]
        public string TableBodyClass { get; set; } = "";

        [Parameter]
        public string TableBodyStyle { get; set; } = "";

        [Parameter]
        public RenderFragment GridContent { get; set; }
        [Parameter]
        public bool HideSearchField { get; set; }

        [Parameter]
        public bool HideColumnSelector { get; set; }
        [Parameter]
        public RenderFragment CustomHeaderContent { get; set; }

        /// <summary>
        /// Public because it is handed to the header as its callback. Does nothing when no
        /// OnTextChange is bound, and exceptions from the caller's handler are logged rather than
        /// rethrown, so the header's callback completes normally.
        /// </summary>
        public async Task OnTextChangeHandler(string filterText)
        {
            try
            {
                if (OnTextChange.HasDelegate)
                {
                    await OnTextChange.InvokeAsync(filterText);
                }
            }
            catch (Exception e)
            {
                logger.LogError(e, "OnTextChange()");
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TableHeader>(0);
            builder.AddAttribute(1, "OnTextChange", EventCallback.Factory.Create<string>(this, OnTextChangeHandler));
            builder.AddAttribute(2, "AvailableColumns", (object)AvailableColumns);
            // The caller's callback is passed on through the factory, so the header raises the
            // caller's handler directly rather than a method of this component.
            builder.AddAttribute(3, "AvailableColumnsChanged", EventCallback.Factory.Create<List<GridViewItem>>(this, AvailableColumnsChanged));
            builder.AddAttribute(4, "Title", (object?)Title);
            builder.AddAttribute(5, "HideSearchField", HideSearchField);
            builder.AddAttribute(6, "HideColumnSelector", HideColumnSelector);
            // Always a non-null fragment, even when CustomHeaderContent is null; in that case the
            // null fragment inside it renders nothing.
            builder.AddAttribute(7, "CustomHeaderContent", (RenderFragment)(headerBuilder =>
            {
                headerBuilder.AddContent(8, CustomHeaderContent);
            }));
            builder.CloseComponent();

            builder.AddMarkupContent(9, "\r\n\r\n");

            builder.OpenElement(10, "div");
            // The table-body class is always present; with the empty default the attribute is
            // "table-body ".
            builder.AddAttribute(11, "class", "table-body " + TableBodyClass);
            builder.AddAttribute(12, "style", TableBodyStyle);
            builder.AddContent(13, GridContent);
            builder.CloseElement();
        }
    }
}
