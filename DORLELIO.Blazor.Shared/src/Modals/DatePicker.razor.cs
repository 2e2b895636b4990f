/*
 * Shows a modal with a title, an optional message and a single date input, and either closes with
 * the chosen DateTime as its Ok result or cancels. Each parameter update rebuilds a small view
 * model from DateTime and an EditContext over it. The input writes back into that model, and OK
 * hands its SelectedDateTime to the cascaded modal instance.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using AntDesign;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;
using Galbelix.Components.Date;

namespace DORLELIO.Blazor.Shared.Modals
{
    /// <summary>
    /// Gives EditForm a model object and the date input a property to bind.
    /// </summary>
    public class DatePickerViewModel
    {
        public DateTime SelectedDateTime { get; set; }
    }

    public class DatePicker : ComponentBase
    {
        [CascadingParameter] private BlazoredModalInstance blazoredModal { get; set; }
        private DatePickerViewModel datePickerViewModel { get; set; }

        /** Component Member **/

        [Parameter] public string Title { get; set; } = "";
        /// <summary>
        /// Default prompt, rendered as markup; an empty MarkupString hides the paragraph.
        /// </summary>
        [Parameter] public MarkupString Message { get; set; } = (MarkupString)"Bitte Datum wählen.";

        /// <summary>
        /// The default is taken when the component instance is created.
        /// </summary>
        [Parameter] public DateTime DateTime { get; set; } = DateTime.Now;
        private EditContext voidContext { get; set; }

        /// <summary>
        /// Runs on every parameter update, so a parent re-render resets the shown date to DateTime
        /// and drops an unconfirmed edit.
        /// </summary>
        protected override void OnParametersSet()
        {
            datePickerViewModel = new DatePickerViewModel { SelectedDateTime = DateTime };
            voidContext = new EditContext(datePickerViewModel);
            base.OnParametersSet();
        }

        /// <summary>
        /// Returns the edited value; the DateTime parameter itself is never written back.
        /// </summary>
        private async Task OK()
        {
            await blazoredModal.CloseAsync(ModalResult.Ok(datePickerViewModel.SelectedDateTime));
        }

        private async Task Cancel()
        {
            await blazoredModal.CancelAsync();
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
            builder.AddContent(1, Title);
            builder.CloseElement();
        }

        private void RenderContent(RenderTreeBuilder builder)
        {
            // Only an empty message skips the paragraph; anything else is rendered as markup.
            if (!string.IsNullOrEmpty(Message.ToString()))
            {
                builder.OpenElement(0, "p");
                builder.AddContent(1, Message);
                builder.CloseElement();
            }

            builder.OpenComponent<EditForm>(2);
            builder.AddAttribute(3, "EditContext", voidContext);
            // The form's context argument is ignored; the date input reads and writes
            // datePickerViewModel directly.
            builder.AddAttribute(4, "ChildContent", (RenderFragment<EditContext>)(_ => RenderDateInput));
            builder.CloseComponent();
        }

        private void RenderDateInput(RenderTreeBuilder builder)
        {
            builder.OpenComponent<STDateInput<DateTime>>(0);
            builder.AddAttribute(1, "Value", datePickerViewModel.SelectedDateTime);
            builder.AddAttribute(2, "ValueChanged", EventCallback.Factory.Create<DateTime>(this, value => datePickerViewModel.SelectedDateTime = value));
            // Points at the property of the same object voidContext was built on.
            builder.AddAttribute(3, "ValueExpression", (Expression<Func<DateTime>>)(() => datePickerViewModel.SelectedDateTime));
            builder.CloseComponent();
        }

        private void RenderFooter(RenderTreeBuilder builder)
        {
            builder.OpenComponent<STButton>(0);
            builder.AddAttribute(1, "CssClass", "btn-lightblue");
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OK));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(0, "\r\n            OK\r\n        ")));
            builder.CloseComponent();
            builder.AddMarkupContent(4, "\r\n        ");
            builder.OpenComponent<STButton>(5);
            builder.AddAttribute(6, "CssClass", "btn-blue");
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(0, "\r\n            Abbrechen\r\n        ")));
            builder.CloseComponent();
        }
    }
}
