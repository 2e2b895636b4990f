/*
 * Replaces the base price input's markup with a compact, borderless text box for the invoice
 * dropdown rows, followed by a validation message for the bound value. The text box edits
 * ValueDisplayString only. Focus-out and click events are passed to the base class's FocusOut and
 * Click handlers.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Galbelix.Blazor.Extensions;

namespace DORLELIO.Blazor.Shared.ToolTips.InvoiceItemsDropdown
{
    public class STPriceInputForInvoiceDropdown<TValue> : Galbelix.Components.Number.STPriceInput<TValue>
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "position-relative no-border");
            builder.AddAttribute(2, "style", "width:65px;");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "form-floating mb-3 no-border");
            builder.OpenComponent<InputText>(5);
            builder.AddAttribute(6, "onfocusout", EventCallback.Factory.Create<FocusEventArgs>(this, FocusOut));
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Click));
            builder.AddAttribute(8, "disabled", IsReadonly);
            builder.AddAttribute(9, "placeholder", Label);
            builder.AddAttribute(10, "class", "form-control transparent-bg");
            builder.AddAttribute(11, "style", "height:24px; font-weight:bold");
            builder.AddAttribute(12, "Value", ValueDisplayString);
            // Typing only stores the raw text; this handler does not convert it to TValue or raise
            // ValueChanged.
            builder.AddAttribute(13, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { ValueDisplayString = value; }));
            builder.AddAttribute(14, "ValueExpression", (Expression<Func<string>>)(() => ValueDisplayString));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(15, "\r\n\r\n    ");

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "form-control-validation");
            builder.OpenComponent<ValidationMessage<TValue>>(18);
            // Uses the ValueExpression passed by the parent, such as a row's DailyPrice, so
            // validation messages for that field appear here.
            builder.AddAttribute(19, "For", ValueExpression);
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
