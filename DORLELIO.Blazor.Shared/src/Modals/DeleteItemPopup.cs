/*
 * Asks a yes/no question about deleting an item and closes the modal with the answer. The header
 * shows the cascaded modal instance's title, copied on each parameter update, and the body wraps
 * PopupText in a fixed German question. Both buttons close through OnClose with an Ok result
 * carrying true for Ja and false for Nein, so callers check the data, not Cancelled.
 */
using System;
using System.Threading.Tasks;
using AntDesign;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;

namespace DORLELIO.Blazor.Shared.Modals
{
    public class DeleteItemPopup : ComponentBase
    {
        /// <summary>
        /// Public field filled from ModalInstance.Title; a value set from outside is overwritten on
        /// the next parameter update.
        /// </summary>
        public string PopupTitle = "";

        [CascadingParameter] public BlazoredModalInstance ModalInstance { get; set; }

        [Parameter] public string PopupText { get; set; }

        protected override void OnParametersSet()
        {
            // ModalInstance must already be cascaded here; the title is read from it rather than
            // passed as a parameter.
            PopupTitle = ModalInstance.Title;
            base.OnParametersSet();
        }

        /// <summary>
        /// Nein is also reported as Ok, with false as data, not as a cancel.
        /// </summary>
        private async Task OnClose(bool save)
        {
            await ModalInstance.CloseAsync(ModalResult.Ok(save));
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<STPopupTemplate>(0);
            builder.AddAttribute(1, "STPopupHeader", (RenderFragment)RenderHeader);
            builder.AddAttribute(2, "STPopupContent", (RenderFragment)RenderContent);
            builder.AddAttribute(3, "STPopupFooter", (RenderFragment)RenderFooter);
            builder.CloseComponent();
        }

        private void RenderHeader(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "h3");
            builder.AddContent(1, PopupTitle);
            builder.CloseElement();
        }

        private void RenderContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "h4");
            builder.AddMarkupContent(1, "Möchten Sie ");
            // AddContent encodes PopupText as text, while the fixed phrases around it are added as
            // markup.
            builder.AddContent(2, PopupText);
            builder.AddMarkupContent(3, " wirklich löschen?");
            builder.CloseElement();
        }

        private void RenderFooter(RenderTreeBuilder builder)
        {
            builder.OpenComponent<STButton>(0);
            builder.AddAttribute(1, "Label", "Ja");
            builder.AddAttribute(2, "CssClass", "btn-lightblue btn-round");
            builder.AddAttribute(3, "CssStyle", "width:10rem;");
            builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClose(true)));
            builder.CloseComponent();
            builder.AddMarkupContent(5, "\r\n        ");
            builder.OpenComponent<STButton>(6);
            builder.AddAttribute(7, "Label", "Nein");
            builder.AddAttribute(8, "CssClass", "btn-white btn-round");
            builder.AddAttribute(9, "CssStyle", "width:10rem;");
            builder.AddAttribute(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClose(false)));
            builder.CloseComponent();
        }
    }
}
