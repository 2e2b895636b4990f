/*
 * Asks a yes-or-no question in a popup and reports the answer only through how the cascaded
 * Blazored modal closes. Yes closes normally without data and No cancels, so the opener tells them
 * apart by the result's Cancelled flag rather than by any returned value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Blazored.Modal;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;

namespace DORLELIO.Blazor.Shared.Modals
{
    public class YesOrNoPrompt : ComponentBase
    {
        [Parameter] public string Title { get; set; }
        /// <summary>
        /// Title goes into the header as encoded text, while Message, as a MarkupString, is
        /// inserted as raw HTML. Neither has a default value.
        /// </summary>
        [Parameter] public MarkupString Message { get; set; }

        [CascadingParameter] private BlazoredModalInstance blazoredModal { get; set; }

        private async Task YesAsync()
        {
            // Closing without an argument gives a non-cancelled result that carries no data.
            await blazoredModal.CloseAsync();
        }

        private async Task NoAsync()
        {
            await blazoredModal.CancelAsync();
        }

        /// <summary>
        /// Header, content and footer are passed to the popup template as named render fragments.
        /// The constant sequence numbers let the diff match frames between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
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
                footerBuilder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, YesAsync));
                footerBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddMarkupContent(12, "\r\n            Ja\r\n        ")));
                footerBuilder.CloseComponent();
                footerBuilder.AddMarkupContent(13, "\r\n        ");
                footerBuilder.OpenComponent<STButton>(14);
                footerBuilder.AddAttribute(15, "CssClass", "btn-white");
                footerBuilder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NoAsync));
                footerBuilder.AddAttribute(17, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddMarkupContent(18, "\r\n            Nein\r\n        ")));
                footerBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
