/*
 * Renders a two-position switch as a pair of radio inputs, each followed by its label, inside one
 * wrapper div, with optional help text and a tooltip after it. It extends
 * STFormInputBase<SwitchPosition> and works on the inherited currentValue: IsOnPositon decides
 * which radio is checked, and clicking either radio calls InputClicked to move currentValue to
 * that side. In read-only mode the same inputs are rendered with a disabled attribute and a
 * readonly wrapper class. Fresh GUIDs give each instance its own input ids and a shared radio
 * name, so labels and grouping stay local to one switch.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;

namespace DORLELIO.Blazor.Shared.Components
{
    public class SwitchButton : STFormInputBase<SwitchPosition>
    {
        /// <summary>
        /// Only assigns currentValue; virtual so a derived switch can add its own behaviour on
        /// click.
        /// </summary>
        protected virtual void InputClicked(SwitchPosition position)
        {
            currentValue = position;
        }

        /// <summary>
        /// True when currentValue equals the given side; used as each radio's checked attribute.
        /// </summary>
        protected virtual bool IsOnPositon(SwitchPosition position)
        {
            return currentValue == position;
        }

        #region CSS Properties

        protected override string getCssClass
        {
            get
            {
                // Read-only adds a readonly class, e.g. "st-switch-button my-switch readonly";
                // otherwise the class list ends with a space.
                var isReadonlyCss = IsReadonly ? "readonly" : "";
                return $"st-switch-button {CssClass} {isReadonlyCss}";
            }
        }

        protected override string getHelpTextCssClass
        {
            get
            {
                // Replaces the base help text classes entirely instead of extending them;
                // HelpTextCssClass is appended last.
                return $"form-text st-helpttext st-switch-button-helptext {HelpTextCssClass}";
            }
        }

        protected override string getInputCssClass
        {
            get
            {
                return $"st-switch-button-input {InputCssClass}";
            }
        }

        /// <summary>
        /// Both side classes build on getInputCssClass, so InputCssClass applies to both radios and
        /// only the side suffix differs.
        /// </summary>
        protected virtual string getInputLeftCssClass
        {
            get
            {
                return $"{getInputCssClass} st-switch-button-input-left";
            }
        }

        protected virtual string getInputRightCssClass
        {
            get
            {
                return $"{getInputCssClass} st-switch-button-input-right";
            }
        }

        protected virtual string getInputLeftCssStyle
        {
            get
            {
                // A null InputLeftCssStyle or InputRightCssStyle interpolates to an empty string.
                return $"{InputLeftCssStyle}" ?? "";
            }
        }

        protected virtual string getInputRightCssStyle
        {
            get
            {
                return $"{InputRightCssStyle}" ?? "";
            }
        }

        /// <summary>
        /// The css class for the label.
        /// </summary>
        protected override string getLabelCssClass
        {
            get
            {
                // Unlike the input and help text classes, this extends the base label class
                // instead of replacing it.
                return $"{base.getLabelCssClass} st-switch-button-label";
            }
        }

        #endregion

        #region Parameters

        /// <summary>
        /// Fallback content for the left label, rendered only when LabelLeft is null;
        /// LabelRightContent plays the same role for the right side.
        /// </summary>
        [Parameter]
        public RenderFragment? LabelLeftContent { get; set; }

        [Parameter]
        public RenderFragment? LabelRightContent { get; set; }
        [Parameter]
        public string? LabelLeft { get; set; }
        [Parameter]
        public string? LabelRight { get; set; }

        /// <summary>
        /// The css styling of the input.
        /// </summary>
        [Parameter]
        public string? InputLeftCssStyle { get; set; }

        /// <summary>
        /// The css styling of the input.
        /// </summary>
        [Parameter]
        public string? InputRightCssStyle { get; set; }

        #endregion

        #region Protected Properties
        /// <summary>
        /// Generated once per instance at construction, so each switch's inputs get ids that its
        /// labels can target through for without clashing with other switches on the page.
        /// </summary>
        protected virtual string getRadioGroupIdLeft { get; set; } = Guid.NewGuid().ToString();

		protected virtual string getRadioGroupIdRight { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// One name shared by both radios makes the browser treat them as a single exclusive group;
        /// being get-only with a new GUID per instance, it stays fixed and keeps separate switches
        /// from unchecking each other.
        /// </summary>
        protected virtual string getRadioGroupInputName { get; } = Guid.NewGuid().ToString();
        #endregion

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", getCssClass);
            builder.AddAttribute(2, "style", getCssStyle);
            // wrapperId is also passed as the tooltip's TargetId below, so the tooltip attaches to
            // the whole switch.
            builder.AddAttribute(3, "id", wrapperId);

            // The read-only and editable branches differ only in the disabled attribute; they keep
            // separate sequence ranges because they are distinct frames.
            if (!IsReadonly)
            {
                builder.OpenElement(4, "input");
                builder.AddAttribute(5, "id", getRadioGroupIdLeft);
                builder.AddAttribute(6, "class", getInputLeftCssClass);
                builder.AddAttribute(7, "name", getRadioGroupInputName);
                builder.AddAttribute(8, "style", getInputLeftCssStyle);
                // While the switch is on the Right, the browser's default click action on the left
                // radio is suppressed, but the click handler below still runs InputClicked(Left).
                builder.AddEventPreventDefaultAttribute(9, "onclick", currentValue == SwitchPosition.Right);
                builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => InputClicked(SwitchPosition.Left)));
                builder.AddAttribute(11, "type", "radio");
                builder.AddAttribute(12, "checked", IsOnPositon(SwitchPosition.Left));
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(13, "input");
                builder.AddAttribute(14, "id", getRadioGroupIdLeft);
                builder.AddAttribute(15, "disabled");
                builder.AddAttribute(16, "class", getInputLeftCssClass);
                builder.AddAttribute(17, "name", getRadioGroupInputName);
                builder.AddAttribute(18, "style", getInputLeftCssStyle);
                builder.AddEventPreventDefaultAttribute(19, "onclick", currentValue == SwitchPosition.Right);
                builder.AddAttribute(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => InputClicked(SwitchPosition.Left)));
                builder.AddAttribute(21, "type", "radio");
                builder.AddAttribute(22, "checked", IsOnPositon(SwitchPosition.Left));
                builder.CloseElement();
            }

            builder.OpenElement(23, "label");
            builder.AddAttribute(24, "for", getRadioGroupIdLeft);
            builder.AddAttribute(25, "class", getLabelCssClass);
            builder.AddAttribute(26, "style", getLabelCssStyle);
            // A non-null LabelLeft wins even when empty; only null falls back to LabelLeftContent,
            // and a null fragment adds nothing.
            if (LabelLeft == null)
            {
                builder.AddContent(27, LabelLeftContent);
            }
            else
            {
                builder.AddContent(28, LabelLeft);
            }
            builder.CloseElement();

            if (!IsReadonly)
            {
                builder.OpenElement(29, "input");
                builder.AddAttribute(30, "id", getRadioGroupIdRight);
                builder.AddAttribute(31, "class", getInputRightCssClass);
                builder.AddAttribute(32, "name", getRadioGroupInputName);
                builder.AddAttribute(33, "style", getInputRightCssStyle);
                // Unlike the left radio, the right one has no preventDefault, so its default click
                // action always proceeds.
                builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => InputClicked(SwitchPosition.Right)));
                builder.AddAttribute(35, "type", "radio");
                builder.AddAttribute(36, "checked", IsOnPositon(SwitchPosition.Right));
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(37, "input");
                builder.AddAttribute(38, "id", getRadioGroupIdRight);
                builder.AddAttribute(39, "disabled");
                builder.AddAttribute(40, "class", getInputRightCssClass);
                builder.AddAttribute(41, "name", getRadioGroupInputName);
                builder.AddAttribute(42, "style", getInputRightCssStyle);
                builder.AddAttribute(43, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => InputClicked(SwitchPosition.Right)));
                builder.AddAttribute(44, "type", "radio");
                builder.AddAttribute(45, "checked", IsOnPositon(SwitchPosition.Right));
                builder.CloseElement();
            }

            builder.OpenElement(46, "label");
            builder.AddAttribute(47, "for", getRadioGroupIdRight);
            builder.AddAttribute(48, "class", getLabelCssClass);
            builder.AddAttribute(49, "style", getLabelCssStyle);
            if (LabelRight == null)
            {
                builder.AddContent(50, LabelRightContent);
            }
            else
            {
                builder.AddContent(51, LabelRight);
            }
            builder.CloseElement();

            // Help text is rendered only for a non-empty string; its id is the inherited Id plus
            // "Help", e.g. Id "mode" gives "modeHelp".
            if (!string.IsNullOrEmpty(HelpText))
            {
                builder.OpenElement(52, "div");
                builder.AddAttribute(53, "id", Id + "Help");
                builder.AddAttribute(54, "class", getHelpTextCssClass);
                builder.AddAttribute(55, "style", getHelpTextCssStyle);
                builder.AddContent(56, HelpText);
                builder.CloseElement();
            }

            builder.CloseElement();

            // Rendered as a sibling after the wrapper div is closed, and only when TooltipContent
            // is set; it finds its target through wrapperId.
            if (TooltipContent != null)
            {
                builder.OpenComponent<STTooltip>(57);
                builder.AddAttribute(58, "TargetId", wrapperId);
                // The tooltip's context argument is ignored; the same TooltipContent fragment is
                // rendered each time.
                builder.AddAttribute(59, "TooltipContent", (RenderFragment<STTooltip>)(context => tooltipBuilder =>
                {
                    tooltipBuilder.AddContent(60, TooltipContent);
                }));
                builder.CloseComponent();
            }
        }
    }
}
