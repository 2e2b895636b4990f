/*
 * Renders a div holding an optional label and a single textarea whose text travels back to the
 * parent through ValueChanged. OnParametersSet copies Value into the private datatextInput,
 * BuildRenderTree writes that field as the textarea's value, and HandleOnChange writes browser
 * edits back into both datatextInput and Value before raising ValueChanged. Only the DOM change
 * event is wired, so the parent hears about an edit once it is committed (typically on blur), not
 * on every keystroke; the inline oninput script only resizes the box.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;

namespace DORLELIO.Blazor.Shared.Components
{
    public class STTextarea : ComponentBase
    {
        [Inject]
        public ILogger<STTextarea> Logger { get; set; }

        [Parameter]
        public string? Value { get; set; }

        [Parameter]
        public string? Class { get; set; }

        [Parameter]
        public string? Style { get; set; }

        [Parameter]
        public int Rows { get; set; }

		[Parameter]
		public bool IsReadonly { get; set; }

		[Parameter]
        public string? Label { get; set; }

        [Parameter]
        public EventCallback<string> ValueChanged { get; set; }

        [Parameter]
        public string? CssClass { get; set; }

        [Parameter]
        public string? CssStyle { get; set; }

        [Parameter]
        public string? CssInputClass { get; set; }

        [Parameter]
        public string? CssInputStyle { get; set; }

        [Parameter]
        public string? LabelCssClass { get; set; }

        [Parameter]
        public string? LabelCssStyle { get; set; }

        [Parameter]
        public int MaxLength { get; set; } = 0;

        [Parameter]
        public bool IsRequired { get; set; } = false;

        [Parameter]
        public string RequiredSign { get; set; } = "*";


        /// <summary>
        /// Always starts with the st-textarea class; a null CssClass leaves just "st-textarea "
        /// with a trailing space.
        /// </summary>
        protected string getCssClass
        {
            get { return $"st-textarea {this.CssClass}"; }
        }

        protected string getCssStyle
        {
            // Interpolating a null CssStyle yields an empty string, so the style attribute ends up
            // empty rather than null; the input and label style getters below work the same way.
            get { return $"{this.CssStyle}" ?? ""; }
        }

        protected string getInputCssClass
        {
            get { return $"st-textarea-input {this.CssInputClass}"; }
        }

        protected string getInputCssStyle
        {
            get { return $"{this.CssInputStyle}" ?? ""; }
        }

        protected string getLabelCssClass
        {
            get { return $"st-textarea-label {this.LabelCssClass}"; }
        }

        protected string getLabelCssStyle
        {
            get { return $"{this.LabelCssStyle}" ?? ""; }
        }

        /// <summary>
        /// Text shown in the textarea: set from Value on each parameter pass and from the browser
        /// on change, and read by BuildRenderTree.
        /// </summary>
        string datatextInput;

        /// <summary>
        /// Takes the committed text from the change event and stores it locally and in Value so a
        /// re-render keeps it, then awaits the parent's ValueChanged. If args.Value is null,
        /// ToString throws; the exception is logged and the parent is not notified.
        /// </summary>
        private async Task HandleOnChange(ChangeEventArgs args)
        {
            try
            {
                datatextInput = args.Value.ToString();
                Value = datatextInput;
                await ValueChanged.InvokeAsync(datatextInput);
            }
            catch (Exception exc)
            {
                Logger.LogError(exc, "OnAfterRenderAsync()");
            }

        }


        protected override void OnParametersSet()
        {
            try
            {
                // The parent's Value replaces any local edit each time parameters arrive.
                datatextInput = Value;

                // Appends RequiredSign to the label, e.g. Label "Notes" with the default sign
                // becomes "Notes*"; with a null Label the result is just the sign, so the label
                // element is then rendered.
                if (IsRequired)
                {
                    Label += RequiredSign;
                }
     
                base.OnParametersSet();
            }
            catch (Exception exc)
            {
                Logger.LogError(exc, "OnParametersSet()");
            }

        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed per call site so Blazor's diff can match frames between
            // renders; the two textarea branches use separate ranges (7–14 and 15–23) because they
            // are different frames.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", getCssClass);
            builder.AddAttribute(2, "style", getCssStyle);

            if (Label != null)
            {
                builder.OpenElement(3, "label");
                builder.AddAttribute(4, "class", getLabelCssClass);
                builder.AddAttribute(5, "style", getLabelCssStyle);
                builder.AddContent(6, Label);
                builder.CloseElement();
            }

            // A MaxLength of 0 means no limit and the first branch omits the maxlength attribute,
            // while e.g. MaxLength 200 renders maxlength="200"; apart from that the branches are
            // identical.
            if (MaxLength == 0)
            {
                builder.OpenElement(7, "textarea");
                builder.AddAttribute(8, "class", getInputCssClass);
                builder.AddAttribute(9, "style", getInputCssStyle);
                builder.AddAttribute(10, "rows", (object)Rows);
                // Blazor omits a false bool attribute and renders a true one as present, so
                // IsReadonly toggles the disabled state.
                builder.AddAttribute(11, "disabled", IsReadonly);
                // Plain browser script, not a Blazor handler: resetting height to auto and then to
                // scrollHeight lets the box grow and shrink with its content.
                builder.AddAttribute(12, "oninput", "this.style.height = 'auto'; this.style.height = (this.scrollHeight) + 'px';");
                builder.AddAttribute(13, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, HandleOnChange));
                builder.AddAttribute(14, "value", datatextInput);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(15, "textarea");
                builder.AddAttribute(16, "maxlength", (object)MaxLength);
                builder.AddAttribute(17, "class", getInputCssClass);
                builder.AddAttribute(18, "style", getInputCssStyle);
                builder.AddAttribute(19, "rows", (object)Rows);
                builder.AddAttribute(20, "disabled", IsReadonly);
                builder.AddAttribute(21, "oninput", "this.style.height = 'auto'; this.style.height = (this.scrollHeight) + 'px';");
                builder.AddAttribute(22, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, HandleOnChange));
                builder.AddAttribute(23, "value", datatextInput);
                builder.CloseElement();
            }

            builder.CloseElement();
        }
    }
}
