/*
 * Shows a one-button message popup, with Title as an h3 header and Message as a paragraph; the OK
 * button dismisses the cascaded Blazored modal. OkAsync closes it through CancelAsync, so the
 * opener receives a cancelled result with no data.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Blazored.Modal;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;

namespace DORLELIO.Blazor.Shared.Modals
{
    public class OkPrompt : ComponentBase
    {
        [Parameter] public string Title { get; set; } = "";
        /// <summary>
        /// Being a MarkupString, Message is inserted as raw HTML rather than encoded text, so
        /// callers can pass formatting tags.
        /// </summary>
        [Parameter] public MarkupString Message { get; set; } = (MarkupString)"";

        [CascadingParameter] private BlazoredModalInstance blazoredModal { get; set; }

        private async Task OkAsync()
        {
            await blazoredModal.CancelAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // STPopupTemplate takes three render fragments by parameter name: header, content and
            // footer. Each lambda writes into its own builder.
            builder.OpenComponent<STPopupTemplate>(0);
            builder.AddAttribute(1, "STPopupHeader", (RenderFragment)(headerBuilder =>
            {
                headerBuilder.OpenElement(2, "h3");
                headerBuilder.AddContent(3, Title);
                headerBuilder.CloseElement();
            }));
            builder.AddAttribute(4, "STPopupContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenElement(5, "p");
                contentBuilder.AddContent(6, Message);
                contentBuilder.CloseElement();
            }));
            builder.AddAttribute(7, "STPopupFooter", (RenderFragment)(footerBuilder =>
            {
                footerBuilder.OpenComponent<STButton>(8);
                footerBuilder.AddAttribute(9, "CssClass", "btn-lightblue");
                footerBuilder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OkAsync));
                footerBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddMarkupContent(12, "\r\n            OK\r\n        ")));
                footerBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
