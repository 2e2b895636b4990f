/*
 * Renders a nullable decimal amount input with a switch on each side. The optional left switch
 * ("+"/"-") sets IsPositive, and the right switch (LabelLeft/LabelRight, "€" and "%" by default)
 * sets AmountType to Absolute or Percentage. Each switch handler first updates its own parameter
 * and then raises the matching Changed callback, so a parent using two-way binding gets the new
 * value. The amount itself goes through the base class's currentValue into an inner
 * STDecimalNumberInput. Validation, help text and the tooltip are all tied to this wrapper rather
 * than to the inner input.
 */
using Mapster;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using DORLELIO.Shared.Core.Helpers;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Galbelix.Blazor.Components.GalbelixComponents.Inputs;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;
using System.Linq.Expressions;

namespace DORLELIO.Blazor.Shared.Components
{
    public class Amount : STAlphanumericFormInputBase<decimal?>
    {
        [Parameter]
        public string LabelLeft { get; set; } = "€";

        [Parameter]
        public string LabelRight { get; set; } = "%";


        /// <summary>
        /// Puts "st-amount" in front of whatever classes the base class produces, so styling can
        /// target this component.
        /// </summary>
        protected override string getCssClass => $"st-amount {base.getCssClass}";

        [Parameter]
        public bool ShowIncrementDecrementButton { get; set; } = true;

        /// <summary>
        /// These virtual getters return the matching parameters by default and may return null.
        /// Subclasses can override them to add classes or styles without changing the parameters.
        /// </summary>
        protected virtual string getSwitchButtonLeftCssClass => SwitchButtonLeftCssClass;
        protected virtual string getSwitchButtonLeftCssStyle => SwitchButtonLeftCssStyle;

        protected virtual string getSwitchButtonRightCssClass => SwitchButtonRightCssClass;
        protected virtual string getSwitchButtonRightCssStyle => SwitchButtonRightCssStyle;

        /// <summary>
        /// Adds "hide-spinners" only when ShowSpinnerButton is false. Otherwise the string starts
        /// with a space and then the base input classes.
        /// </summary>
        protected virtual string getSwitchButtonInputCssClass => $"{(ShowSpinnerButton ? "" : "hide-spinners")} {base.getInputCssClass}";

        /// <summary>
        /// True maps to the left switch position ("+") and false to the right ("-").
        /// </summary>
        [Parameter]
        public bool IsPositive { get; set; } = true;


        [Parameter]
        public EventCallback<bool> IsPositiveChanged { get; set; }

        /// <summary>
        /// Left means positive and anything else means negative. The parameter is changed locally
        /// before the callback runs, so the switch shows the new state right away. A parent that
        /// does not bind IsPositive will overwrite it with its own value on its next render.
        /// </summary>
        private async Task SetIsPositive(SwitchPosition switchPosition)
        {
            IsPositive = switchPosition == SwitchPosition.Left;

            await IsPositiveChanged.InvokeAsync(IsPositive);
        }

        /// <summary>
        /// The left position means Absolute and every other position means Percentage.
        /// </summary>
        private async Task SetAmountType(SwitchPosition switchPosition)
        {
            AmountType = switchPosition == SwitchPosition.Left ?
                DORLELIO.Shared.Core.Enums.Shared.AdjustmentValueType.Absolute : DORLELIO.Shared.Core.Enums.Shared.AdjustmentValueType.Percentage;
            await AmountTypeChanged.InvokeAsync(AmountType);
        }

        private SwitchPosition getIsPositiveSwitchPosition => !IsPositive ? SwitchPosition.Right : SwitchPosition.Left;

        /// <summary>
        /// Any AmountType other than Absolute is shown in the right position, so the switch only
        /// tells Absolute apart from everything else.
        /// </summary>
        private SwitchPosition getAmountTypeSwitchPosition => AmountType != DORLELIO.Shared.Core.Enums.Shared.AdjustmentValueType.Absolute
            ? SwitchPosition.Right : SwitchPosition.Left;

        [Parameter]
        public DORLELIO.Shared.Core.Enums.Shared.AdjustmentValueType AmountType { get; set; }

        [Parameter]
        public EventCallback<DORLELIO.Shared.Core.Enums.Shared.AdjustmentValueType> AmountTypeChanged { get; set; }

        [Parameter]
        public string SwitchButtonLeftCssClass { get; set; }

        [Parameter]
        public string SwitchButtonLeftCssStyle { get; set; }

        [Parameter]
        public string SwitchButtonRightCssClass { get; set; }

        [Parameter]
        public string SwitchButtonRightCssStyle { get; set; }

        /// <summary>
        /// The sequence numbers are fixed literals for each source position. Conditional blocks
        /// keep their numbers whether or not they render, which lets the Blazor diff match frames
        /// across renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", getCssClass);
            builder.AddAttribute(2, "style", getCssStyle);
            builder.AddAttribute(3, "id", wrapperId);

            // When this is false, only the decimal input and the unit switch render.
            if (ShowIncrementDecrementButton)
            {
                builder.OpenComponent<SwitchButton>(4);
                builder.AddAttribute(5, "LabelLeft", "+");
                builder.AddAttribute(6, "LabelRight", "-");
                builder.AddAttribute(7, "CssClass", getSwitchButtonLeftCssClass);
                builder.AddAttribute(8, "CssStyle", getSwitchButtonLeftCssStyle);
                builder.AddAttribute(9, "Value", getIsPositiveSwitchPosition);
                builder.AddAttribute(10, "ValueExpression", (Expression<Func<SwitchPosition>>)(() => getIsPositiveSwitchPosition));
                builder.AddAttribute(11, "ValueChanged", EventCallback.Factory.Create<SwitchPosition>(this, SetIsPositive));
                builder.CloseComponent();
            }

            builder.OpenComponent<STDecimalNumberInput<decimal?>>(12);
            // The inner input's own message is turned off so that a failure is shown once, by the
            // ValidationMessage below that is bound to this component's ValueExpression.
            builder.AddAttribute(13, "DisableValidationMessage", true);
            builder.AddAttribute(14, "Value", currentValue);
            // Edits in the inner input are written back to currentValue, which comes from the base
            // class.
            builder.AddAttribute(15, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, newValue => currentValue = newValue));
            builder.AddAttribute(16, "ValueExpression", (Expression<Func<decimal?>>)(() => currentValue));
            builder.CloseComponent();

            builder.OpenComponent<SwitchButton>(18);
            builder.AddAttribute(19, "LabelLeft", LabelLeft);
            builder.AddAttribute(20, "LabelRight", LabelRight);
            builder.AddAttribute(21, "CssClass", getSwitchButtonRightCssClass);
            builder.AddAttribute(22, "CssStyle", getSwitchButtonRightCssStyle);
            builder.AddAttribute(23, "Value", getAmountTypeSwitchPosition);
            builder.AddAttribute(24, "ValueExpression", (Expression<Func<SwitchPosition>>)(() => getAmountTypeSwitchPosition));
            builder.AddAttribute(25, "ValueChanged", EventCallback.Factory.Create<SwitchPosition>(this, SetAmountType));
            builder.CloseComponent();

            // The help text gets the id Id + "Help" and renders only when it is non-empty.
            if (!string.IsNullOrEmpty(HelpText))
            {
                builder.OpenElement(26, "div");
                builder.AddAttribute(27, "id", Id + "Help");
                builder.AddAttribute(28, "class", getHelpTextCssClass);
                builder.AddAttribute(29, "style", getHelpTextCssStyle);
                builder.AddContent(30, HelpText);
                builder.CloseElement();
            }

            if (!DisableValidationMessage)
            {
                builder.OpenComponent<ValidationMessage<decimal?>>(31);
                builder.AddAttribute(32, "For", ValueExpression);
                builder.CloseComponent();
            }

            builder.CloseElement();

            // The tooltip is rendered outside the wrapper div and finds the wrapper through
            // wrapperId. The fragment ignores its context and only places TooltipContent.
            if (TooltipContent != null)
            {
                RenderFragment<STTooltip> tooltipContent = context => tooltipBuilder => tooltipBuilder.AddContent(36, TooltipContent);

                builder.OpenComponent<STTooltip>(33);
                builder.AddAttribute(34, "TargetId", wrapperId);
                builder.AddAttribute(35, "TooltipContent", tooltipContent);
                builder.CloseComponent();
            }
        }
    }
}
