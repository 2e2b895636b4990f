/*
 * Asks a yes-or-no question with a free-text reason field and returns the typed text on yes.
 * YesOrNoInputResult serves both as the EditForm model the text input binds to and as the data of
 * the OK result, so the object the user edits is the one the opener receives. Yes sets OK and
 * closes with that object. No closes as cancelled, so no result object is passed back.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Blazored.Modal;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;
using Galbelix.Components.Text;

namespace DORLELIO.Blazor.Shared.Modals
{
    /// <summary>
    /// Carries the answer back to the opener. OK is only set to true by the yes button, and
    /// InputText stays null if nothing was typed.
    /// </summary>
    public class YesOrNoInputResult
    {
        public bool OK { get; set; }
        public string InputText { get; set; }
    }

    public class YesOrNoInputPrompt : ComponentBase
    {
        /// <summary>
        /// One instance per component, created at construction, so the typed text survives
        /// re-renders until the modal closes.
        /// </summary>
        public YesOrNoInputResult Result = new YesOrNoInputResult();

        [Parameter] public string Title { get; set; }
        [Parameter] public MarkupString Message { get; set; }

        [CascadingParameter] private BlazoredModalInstance blazoredModal { get; set; }

        private async Task YesAsync()
        {
            // Set before closing so the returned object carries the answer along with InputText.
            Result.OK = true;
            await blazoredModal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(Result));
        }

        private async Task NoAsync()
        {
            // Cancels rather than closing with Result, so the opener never receives any typed
            // reason.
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
                contentBuilder.AddMarkupContent(7, "\r\n        ");
                contentBuilder.OpenComponent<EditForm>(8);
                contentBuilder.AddAttribute(9, "Model", (object)Result);
                // The form's EditContext argument is not used; the fragment only hosts the text
                // input.
                contentBuilder.AddAttribute(10, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
                {
                    formBuilder.OpenComponent<STTextInput>(11);
                    formBuilder.AddAttribute(12, "Label", "Begründung");
                    // Value, ValueChanged and ValueExpression together form a two-way binding.
                    // Each change the input reports is written into Result.InputText, and the
                    // expression lets the form identify which field the input edits for its
                    // validation state.
                    formBuilder.AddAttribute(13, "Value", Result.InputText);
                    formBuilder.AddAttribute(14, "ValueChanged", EventCallback.Factory.Create<string>(this, value => Result.InputText = value));
                    formBuilder.AddAttribute(15, "ValueExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Result.InputText));
                    formBuilder.CloseComponent();
                }));
                contentBuilder.CloseComponent();
            }));
            builder.AddAttribute(16, "STPopupFooter", (RenderFragment)(footerBuilder =>
            {
                footerBuilder.OpenComponent<STButton>(17);
                footerBuilder.AddAttribute(18, "CssClass", "btn-lightblue");
                footerBuilder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, YesAsync));
                footerBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddMarkupContent(21, "\r\n            Ja\r\n        ")));
                footerBuilder.CloseComponent();
                footerBuilder.AddMarkupContent(22, "\r\n        ");
                footerBuilder.OpenComponent<STButton>(23);
                footerBuilder.AddAttribute(24, "CssClass", "btn-white");
                footerBuilder.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NoAsync));
                footerBuilder.AddAttribute(26, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddMarkupContent(27, "\r\n            Nein\r\n        ")));
                footerBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
