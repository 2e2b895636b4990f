/*
 * Asks the user to confirm or cancel inside a Blazored modal, with a heading, a message given as
 * markup and two buttons. The first button is bound to YesAsync, which closes the modal with an
 * ordinary result. The second is bound to NoAsync, which cancels it, so the caller tells the
 * answers apart by whether the modal result is cancelled.
 */
using System.Threading.Tasks;

using Blazored.Modal;
using Blazored.Modal.Services;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;

namespace DORLELIO.Blazor.Shared.Modals;

public class YesOrNoWithNotePrompt : ComponentBase
{
    [Parameter] 
    public string Title { get; set; }

    /// <summary>
    /// A MarkupString is rendered as raw HTML, so tags in it take effect rather than being shown as
    /// text.
    /// </summary>
    [Parameter] 
    public MarkupString Message { get; set; }

    /// <summary>
    /// Both answer methods act on this cascaded instance, so the prompt works only when opened
    /// through the modal service.
    /// </summary>
    [CascadingParameter] 
    private BlazoredModalInstance blazoredModal { get; set; }

    /// <summary>
    /// Closing without a payload gives a non-cancelled result; no data comes back.
    /// </summary>
    private async Task YesAsync()
    {
        await blazoredModal.CloseAsync();
    }

    /// <summary>
    /// Cancelling marks the result as cancelled, which is how the caller recognises the negative
    /// answer.
    /// </summary>
    private async Task NoAsync()
    {
        await blazoredModal.CancelAsync();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<STPopupTemplate>(0);
        builder.AddAttribute(1, "CssClass", "note-popup");
        builder.AddAttribute(2, "STPopupHeader", (RenderFragment)(header =>
        {
            header.OpenElement(3, "div");
            header.AddAttribute(4, "class", "d-flex align-items-center justify-content-center gap-1 w-100");
            header.AddMarkupContent(5, "<i class=\"fa-solid fa-triangle-exclamation font-size-3 medium-blue1 \"></i>\r\n            ");
            header.OpenElement(6, "h3");
            header.AddAttribute(7, "class", "bold medium-blue1 ");
            // A null or empty Title falls back to Hinweis, so the heading is never blank.
            header.AddContent(8, string.IsNullOrEmpty(Title) ? "Hinweis" : Title);
            header.CloseElement();
            header.CloseElement();
        }));
        builder.AddAttribute(9, "STPopupContent", (RenderFragment)(content =>
        {
            content.OpenElement(10, "p");
            content.AddAttribute(11, "class", "text-center");
            content.AddContent(12, Message);
            content.CloseElement();
        }));
        builder.AddAttribute(13, "STPopupFooter", (RenderFragment)(footer =>
        {
            footer.OpenComponent<STButton>(14);
            footer.AddAttribute(15, "CssClass", "btn-lightblue");
            // Fortfahren gets YesAsync through its onclick attribute, and Abbrechen below gets
            // NoAsync the same way.
            footer.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, YesAsync));
            footer.AddAttribute(17, "ChildContent", (RenderFragment)(label =>
                label.AddMarkupContent(18, "\r\n            Fortfahren\r\n        ")));
            footer.CloseComponent();
            footer.AddMarkupContent(19, "\r\n        ");
            footer.OpenComponent<STButton>(20);
            footer.AddAttribute(21, "CssClass", "btn-white");
            footer.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NoAsync));
            footer.AddAttribute(23, "ChildContent", (RenderFragment)(label =>
                label.AddMarkupContent(24, "\r\n            Abbrechen\r\n        ")));
            footer.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
