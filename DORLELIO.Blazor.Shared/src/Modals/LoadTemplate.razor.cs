/*
 * Shows a modal that lists predefined templates in a single-select, pageable, searchable Telerik
 * grid and hands the chosen one back to the opener through the cascaded Blazored modal instance.
 * BuildRenderTree wraps a popup template in a Telerik root and fills the popup's parts: Title goes
 * in the header, BuildContent supplies the body and BuildFooter supplies the footer. Row selection
 * flows through OnSelect into selectedItem and selectedItems, and selectedItems feeds the grid on
 * the next render. Save closes the modal with selectedItem as an OK result, while Cancel closes it
 * as cancelled.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Shared.Core.DTOs.Shared;
using Blazored.Modal;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;
using Telerik.Blazor;
using Telerik.Blazor.Components;

namespace DORLELIO.Blazor.Shared.Modals
{
    public class LoadTemplate : ComponentBase
    {
        /// <summary>
        /// Supplied by the Blazored modal host that renders this component; Save and Cancel both
        /// close through it.
        /// </summary>
        [CascadingParameter] public BlazoredModalInstance ModalInstance { get; set; }
        [Parameter] public List<PredefinedTemplateDTO> Templates { get; set; } = new();
        [Parameter] public string Title { get; set; } = string.Empty;
        PredefinedTemplateDTO selectedItem { get; set; }

        /// <summary>
        /// Handles the grid's selection change. With single selection the set holds at most one
        /// row, so its first item is the choice, and an empty set leaves selectedItem null.
        /// Rebuilding selectedItems keeps the grid's SelectedItems parameter in step when the
        /// component re-renders after this callback.
        /// </summary>
        private void OnSelect(IEnumerable<PredefinedTemplateDTO> items)
        {
            selectedItem = items.FirstOrDefault();
            selectedItems = new List<PredefinedTemplateDTO> { selectedItem };
        }

        private async Task Save()
        {
            // If no row was ever selected, the OK result carries null.
            await ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(selectedItem));
        }

        private async Task Cancel()
        {
            await ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Cancel());
        }

        IEnumerable<PredefinedTemplateDTO> selectedItems { get; set; } = Enumerable.Empty<PredefinedTemplateDTO>();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers across this method and the two builders form one fixed series: 4
            // for the header, 6 to 26 for the body and 27 onward for the footer. The render diff
            // uses these numbers to match frames between renders, so new frames need new constant
            // numbers.
            builder.OpenComponent<TelerikRootComponent>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(rootBuilder =>
            {
                rootBuilder.OpenComponent<STPopupTemplate>(2);
                rootBuilder.AddAttribute(3, "STPopupHeader", (RenderFragment)(headerBuilder => headerBuilder.AddContent(4, Title)));
                rootBuilder.AddAttribute(5, "STPopupContent", (RenderFragment)BuildContent);
                rootBuilder.AddAttribute(27, "STPopupFooter", (RenderFragment)BuildFooter);
                rootBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildContent(RenderTreeBuilder builder)
        {
            // With no templates the grid is skipped and only a notice is shown, so OnSelect never
            // runs and Save returns null.
            if (!Templates.Any())
            {
                builder.AddMarkupContent(6, "<p>Es gibt keine Vorlagen.</p>");
                return;
            }

            builder.OpenComponent<TelerikGrid<PredefinedTemplateDTO>>(7);
            builder.AddAttribute(8, "Data", Templates);
            builder.AddAttribute(9, "Class", "st-grid");
            builder.AddAttribute(10, "Height", "60vh");
            builder.AddAttribute(11, "FilterMode", GridFilterMode.FilterMenu);
            builder.AddAttribute(12, "SelectionMode", GridSelectionMode.Single);
            // Created with this component as receiver, so after OnSelect runs Blazor re-renders
            // this component and the updated selectedItems reaches the grid.
            builder.AddAttribute(13, "SelectedItemsChanged", EventCallback.Factory.Create<IEnumerable<PredefinedTemplateDTO>>(this, OnSelect));
            builder.AddAttribute(14, "SelectedItems", selectedItems);
            builder.AddAttribute(15, "Pageable", true);
            builder.AddAttribute(16, "GridToolBarTemplate", (RenderFragment)(toolBarBuilder =>
            {
                toolBarBuilder.OpenComponent<GridSearchBox>(17);
                toolBarBuilder.AddAttribute(18, "Class", "form-control");
                toolBarBuilder.AddAttribute(19, "Placeholder", "Suche...");
                toolBarBuilder.CloseComponent();
            }));
            builder.AddAttribute(20, "GridColumns", (RenderFragment)(columnsBuilder =>
            {
                columnsBuilder.OpenComponent<GridCheckboxColumn>(21);
                columnsBuilder.AddAttribute(22, "SelectAll", false);
                columnsBuilder.AddAttribute(23, "Width", "50px");
                columnsBuilder.CloseComponent();
                columnsBuilder.AddMarkupContent(24, "\r\n                        ");
                columnsBuilder.OpenComponent<GridColumn>(25);
                columnsBuilder.AddAttribute(26, "Field", "Name");
                columnsBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildFooter(RenderTreeBuilder builder)
        {
            builder.OpenComponent<STButton>(28);
            builder.AddAttribute(29, "Label", "Speichern");
            builder.AddAttribute(30, "CssClass", "btn-lightblue");
            builder.AddAttribute(31, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Save));
            builder.CloseComponent();
            builder.AddMarkupContent(32, "\r\n            ");
            builder.OpenComponent<STButton>(33);
            builder.AddAttribute(34, "Label", "Abbrechen");
            builder.AddAttribute(35, "CssClass", "btn-white");
            builder.AddAttribute(36, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            builder.CloseComponent();
        }
    }
}
