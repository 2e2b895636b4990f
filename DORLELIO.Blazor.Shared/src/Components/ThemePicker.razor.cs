/*
 * Shows a color swatch, either alone or inside a labeled form control, and lets the user pick a
 * new background color in a modal dialog. Colors are hex digits without a leading '#', which the
 * rendering adds to the inline style. A click opens the ColorThemePicker modal with the current
 * color. When the modal returns data, the first color in the result replaces the selection and is
 * reported through SelectedBackgroundColorChanged. The click handler relies on an enclosing
 * component to cascade IModalService.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Models;

namespace DORLELIO.Blazor.Shared.Components
{
    public class ThemePicker : ComponentBase
    {
        [Parameter]
        public string Label { get; set; } = "";

        [Parameter]
        public string Title { get; set; } = "";

        [Parameter]
        public string SelectedBackgroundColor { get; set; } = "";

        [Parameter]
        public string CssStyle { get; set; } = "";

        [Parameter]
        public string CssStylePickerOnly { get; set; } = "";

        [Parameter]
        public bool PickerOnly { get; set; } = false;

        [Parameter]
        public EventCallback<string> SelectedBackgroundColorChanged { get; set; }

        [CascadingParameter]
        public IModalService ModalService { get; set; }

        protected override void OnParametersSet()
        {
            // A missing color falls back to white. It is written as "ffffff" because the '#' is
            // added when rendering.
            if (string.IsNullOrWhiteSpace(SelectedBackgroundColor))
                SelectedBackgroundColor = "ffffff";                

            base.OnParametersSet();
        }

        public async Task OpenThemePicker()
        {
            var viewColor = new ColorViewModel();
            viewColor.BackgroundColor = SelectedBackgroundColor;

            ModalParameters parameters = new ModalParameters();
            // The modal gets the color wrapped in a ColorViewModel under the parameter name
            // "selectedColor".
            parameters.Add("selectedColor", viewColor);

            // Clicking outside the modal does not close it, so the dialog ends only through its
            // own controls.
            var options = new ModalOptions()
            {
                DisableBackgroundCancel = true
            };

            var result = await ModalService.Show<DORLELIO.Blazor.Shared.Modals.ColorThemePicker>("", parameters, options).Result;

            // No data leaves the selection unchanged. Otherwise Data is read as a list of
            // ColorViewModel, and its first entry is used.
            if (result.Data != null)
            {
                var resultColor = (result.Data as List<ColorViewModel>)[0];
                
                SelectedBackgroundColor = resultColor.BackgroundColor;
                await SelectedBackgroundColorChanged.InvokeAsync(SelectedBackgroundColor);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // PickerOnly renders only the swatch and returns before the labeled layout is built.
            if (PickerOnly)
            {
                builder.OpenElement(0, "span");
                builder.AddAttribute(1, "class", "st-themePicker d-flex-center");
                // CssStylePickerOnly comes after the color, so it can override it. Example:
                // "1e90ff" and "width:20px" give "background-color:#1e90ff;width:20px".
                builder.AddAttribute(2, "style", "background-color:#" + SelectedBackgroundColor + ";" + CssStylePickerOnly);
                builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenThemePicker));
                builder.AddAttribute(4, "title", Title);
                builder.CloseElement();
                return;
            }

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "style", CssStyle);
            builder.AddAttribute(8, "class", "form-control d-flex-center hover");
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenThemePicker));
            builder.AddAttribute(10, "title", Title);
            builder.AddContent(12, Label);
            builder.AddMarkupContent(13, "\r\n        ");
            builder.OpenElement(14, "span");
            builder.AddAttribute(15, "class", "st-themePicker");
            builder.AddAttribute(16, "style", "background-color:#" + SelectedBackgroundColor);
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
