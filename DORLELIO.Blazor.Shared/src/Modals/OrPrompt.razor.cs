/*
 * Asks the user to pick one of two labelled options in a popup and reports the choice to the
 * opener through the cascaded Blazored modal. The first option closes with an OK result carrying
 * true, and the second closes with an OK result carrying false. The optional cancel button closes
 * with a cancelled result, so a caller reads Cancelled first and then the bool data. Title,
 * Message, Option1 and Option2 only shape what is shown.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Blazored.Modal;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;

namespace DORLELIO.Blazor.Shared.Modals
{
    public class OrPrompt : ComponentBase
    {
        [Parameter] public string Title { get; set; } = "";
        /// <summary>
        /// Inserted as raw HTML because it is a MarkupString; the option labels, by contrast, are
        /// added as plain encoded text.
        /// </summary>
        [Parameter] public MarkupString Message { get; set; } = (MarkupString)"";
        [Parameter] public string Option1 { get; set; } = "";
        [Parameter] public string Option2 { get; set; } = "";
        /// <summary>
        /// When false, the footer renders without the cancel button, leaving the two options as the
        /// only buttons the popup itself provides.
        /// </summary>
        [Parameter] public bool ShowCancel { get; set; } = true;

        [CascadingParameter] private BlazoredModalInstance blazoredModal { get; set; }


        private async Task ChooseOption1Async()
        {
            // true always means Option1, whatever its label text.
            await blazoredModal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(true));
        }

        private async Task ChooseOption2Async()
        {
            await blazoredModal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(false));
        }

        /// <summary>
        /// Cancelling sends no data; the opener's result reports Cancelled instead of a bool.
        /// </summary>
        private async Task AbortAssync()
        {
            await blazoredModal.CancelAsync();
        }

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
                footerBuilder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ChooseOption1Async));
                footerBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddContent(12, Option1)));
                footerBuilder.CloseComponent();
                footerBuilder.AddMarkupContent(13, "\r\n        ");
                footerBuilder.OpenComponent<STButton>(14);
                footerBuilder.AddAttribute(15, "CssClass", "btn-blue");
                footerBuilder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ChooseOption2Async));
                footerBuilder.AddAttribute(17, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddContent(18, Option2)));
                footerBuilder.CloseComponent();
                // The cancel button's frames use sequence numbers 19 to 23 inside this condition,
                // so the diff can add or drop it without disturbing the two option buttons.
                if (ShowCancel)
                {
                    footerBuilder.OpenComponent<STButton>(19);
                    footerBuilder.AddAttribute(20, "CssClass", "btn-white");
                    footerBuilder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AbortAssync));
                    footerBuilder.AddAttribute(22, "ChildContent", (RenderFragment)(buttonBuilder =>
                        buttonBuilder.AddMarkupContent(23, "\r\n                Abbrechen\r\n        ")));
                    footerBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
