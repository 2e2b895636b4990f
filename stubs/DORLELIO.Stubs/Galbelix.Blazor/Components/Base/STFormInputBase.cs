// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Base.STFormInputBase<TValue> of the maker's Blazor UI
// library (not held by the project): the base of every form input. It holds the bound Value/ValueChanged/
// ValueExpression, the label, help text, css and tooltip parameters, and raises ValueChanged, OnChange and the
// EditContext's field change when currentValue is written.
using System.Globalization;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.Base;

public abstract class STFormInputBase<TValue> : ComponentBase
{
    private readonly string generatedId = "st-input-" + Guid.NewGuid().ToString("N");

    [CascadingParameter]
    protected EditContext CascadedEditContext { get; set; }

    [Parameter]
    public TValue Value { get; set; }

    [Parameter]
    public EventCallback<TValue> ValueChanged { get; set; }

    [Parameter]
    public Expression<Func<TValue>> ValueExpression { get; set; }

    /// <summary>Raised after the value changed through the input.</summary>
    [Parameter]
    public EventCallback<TValue> OnChange { get; set; }

    [Parameter]
    public string Id { get; set; }

    [Parameter]
    public string Label { get; set; }

    [Parameter]
    public bool HideLabel { get; set; }

    [Parameter]
    public string Placeholder { get; set; }

    [Parameter]
    public string HelpText { get; set; }

    [Parameter]
    public bool IsReadonly { get; set; }

    [Parameter]
    public bool DisableValidationMessage { get; set; }

    [Parameter]
    public RenderFragment TooltipContent { get; set; }

    [Parameter]
    public string CssClass { get; set; }

    [Parameter]
    public string CssStyle { get; set; }

    [Parameter]
    public string InputCssClass { get; set; }

    [Parameter]
    public string InputCssStyle { get; set; }

    [Parameter]
    public string LabelCssClass { get; set; }

    [Parameter]
    public string LabelCssStyle { get; set; }

    [Parameter]
    public string HelpTextCssClass { get; set; }

    [Parameter]
    public string HelpTextCssStyle { get; set; }

    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; }

    /// <summary>The id of the element that wraps the input (tooltips target it).</summary>
    protected string wrapperId => (Id ?? generatedId) + "-wrapper";

    /// <summary>The id of the input element itself.</summary>
    protected string inputId => Id ?? generatedId;

    protected EditContext EditContext => CascadedEditContext;

    /// <summary>
    /// The value shown by the input. Writing a different value stores it, raises ValueChanged and OnChange and
    /// tells the cascaded EditContext that the bound field changed.
    /// </summary>
    protected TValue currentValue
    {
        get => Value;
        set
        {
            if (EqualityComparer<TValue>.Default.Equals(value, Value))
                return;

            Value = value;
            _ = ValueChanged.InvokeAsync(value);
            _ = OnChange.InvokeAsync(value);

            if (EditContext != null && ValueExpression != null)
                EditContext.NotifyFieldChanged(FieldIdentifier.Create(ValueExpression));
        }
    }

    protected virtual string getCssClass => $"st-form-input {CssClass}";
    protected virtual string getCssStyle => CssStyle ?? "";
    protected virtual string getInputCssClass => $"form-control {InputCssClass}";
    protected virtual string getInputCssStyle => InputCssStyle ?? "";
    protected virtual string getLabelCssClass => $"form-label {LabelCssClass}";
    protected virtual string getLabelCssStyle => LabelCssStyle ?? "";
    protected virtual string getHelpTextCssClass => $"form-text st-helptext {HelpTextCssClass}";
    protected virtual string getHelpTextCssStyle => HelpTextCssStyle ?? "";

    /// <summary>Turns the text the user typed into a value; false when it cannot be read.</summary>
    protected virtual bool TryParseValue(string text, out TValue value)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            value = default;
            return Nullable.GetUnderlyingType(typeof(TValue)) != null || !typeof(TValue).IsValueType;
        }
        return BindConverter.TryConvertTo(text, CultureInfo.CurrentCulture, out value);
    }

    /// <summary>The value as the text an input shows.</summary>
    protected virtual string FormatValue(TValue value)
    {
        return BindConverter.FormatValue(value, CultureInfo.CurrentCulture)?.ToString();
    }

    /// <summary>Parses the text of an input and, when it is readable, makes it the current value.</summary>
    protected void SetCurrentValueFromString(string text)
    {
        if (TryParseValue(text, out var value))
            currentValue = value;
    }

    /// <summary>Renders the label, unless it is hidden or empty.</summary>
    protected void BuildLabel(RenderTreeBuilder builder)
    {
        if (HideLabel || string.IsNullOrEmpty(Label))
            return;

        builder.OpenElement(0, "label");
        builder.AddAttribute(1, "for", inputId);
        builder.AddAttribute(2, "class", getLabelCssClass);
        builder.AddAttribute(3, "style", getLabelCssStyle);
        builder.AddContent(4, Label);
        builder.CloseElement();
    }

    /// <summary>Renders the help text and the validation message of the bound field.</summary>
    protected void BuildHelpTextAndValidation(RenderTreeBuilder builder)
    {
        if (!string.IsNullOrEmpty(HelpText))
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", inputId + "Help");
            builder.AddAttribute(2, "class", getHelpTextCssClass);
            builder.AddAttribute(3, "style", getHelpTextCssStyle);
            builder.AddContent(4, HelpText);
            builder.CloseElement();
        }

        if (!DisableValidationMessage && EditContext != null && ValueExpression != null)
        {
            builder.OpenComponent<ValidationMessage<TValue>>(5);
            builder.AddAttribute(6, "For", ValueExpression);
            builder.CloseComponent();
        }
    }

    /// <summary>Renders the tooltip that belongs to the wrapper, if one is given.</summary>
    protected void BuildTooltip(RenderTreeBuilder builder)
    {
        if (TooltipContent == null)
            return;

        builder.OpenComponent<Tooltip.STTooltip>(0);
        builder.AddAttribute(1, "TargetId", wrapperId);
        builder.AddAttribute(2, "TooltipContent", (RenderFragment<Tooltip.STTooltip>)(_ => TooltipContent));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the wrapper with label, an input element of the given type bound to currentValue, the help text,
    /// the validation message and the tooltip.
    /// </summary>
    protected void BuildInput(RenderTreeBuilder builder, string inputType, string changeEvent = "onchange", IEnumerable<KeyValuePair<string, object>> extraAttributes = null)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", getCssClass);
        builder.AddAttribute(2, "style", getCssStyle);
        builder.AddAttribute(3, "id", wrapperId);

        builder.OpenRegion(4);
        BuildLabel(builder);
        builder.CloseRegion();

        builder.OpenElement(5, "input");
        builder.AddMultipleAttributes(6, AdditionalAttributes);
        builder.AddAttribute(7, "id", inputId);
        builder.AddAttribute(8, "type", inputType);
        builder.AddAttribute(9, "class", getInputCssClass);
        builder.AddAttribute(10, "style", getInputCssStyle);
        builder.AddAttribute(11, "placeholder", Placeholder);
        builder.AddAttribute(12, "disabled", IsReadonly);
        builder.AddAttribute(13, "value", FormatValue(currentValue));
        builder.AddAttribute(14, changeEvent, EventCallback.Factory.CreateBinder<string>(this, SetCurrentValueFromString, FormatValue(currentValue)));
        builder.SetUpdatesAttributeName("value");
        builder.AddMultipleAttributes(15, extraAttributes);
        builder.CloseElement();

        builder.OpenRegion(16);
        BuildHelpTextAndValidation(builder);
        builder.CloseRegion();

        builder.CloseElement();

        builder.OpenRegion(17);
        BuildTooltip(builder);
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders the wrapper with label, a select bound to currentValue over the given options (value and text),
    /// led by an empty option when the value may be empty, the help text, the validation message and the tooltip.
    /// </summary>
    protected void BuildSelect(RenderTreeBuilder builder, bool canBeEmpty, IEnumerable<(string Value, string Text)> options)
    {
        var selected = FormatValue(currentValue);

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", getCssClass);
        builder.AddAttribute(2, "style", getCssStyle);
        builder.AddAttribute(3, "id", wrapperId);

        builder.OpenRegion(4);
        BuildLabel(builder);
        builder.CloseRegion();

        builder.OpenElement(5, "select");
        builder.AddMultipleAttributes(6, AdditionalAttributes);
        builder.AddAttribute(7, "id", inputId);
        builder.AddAttribute(8, "class", getInputCssClass);
        builder.AddAttribute(9, "style", getInputCssStyle);
        builder.AddAttribute(10, "disabled", IsReadonly);
        builder.AddAttribute(11, "value", selected);
        builder.AddAttribute(12, "onchange", EventCallback.Factory.CreateBinder<string>(this, SetCurrentValueFromString, selected));
        builder.SetUpdatesAttributeName("value");

        if (canBeEmpty)
        {
            builder.OpenElement(13, "option");
            builder.AddAttribute(14, "value", "");
            builder.CloseElement();
        }

        foreach (var option in options)
        {
            builder.OpenElement(15, "option");
            builder.AddAttribute(16, "value", option.Value);
            builder.AddAttribute(17, "selected", option.Value == selected);
            builder.AddContent(18, option.Text);
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenRegion(19);
        BuildHelpTextAndValidation(builder);
        builder.CloseRegion();

        builder.CloseElement();

        builder.OpenRegion(20);
        BuildTooltip(builder);
        builder.CloseRegion();
    }
}
