/*
 * Renders two STButtons side by side inside a "btn-group" div and forwards each button's click to
 * the parent's LeftButtonClicked or RightButtonClicked callback. Every class and style comes from
 * a virtual getter, so a derived component can change the markup's styling without overriding
 * BuildRenderTree. The getters prefix fixed Bootstrap-style classes to the class parameters.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Galbelix.Blazor.Components.GalbelixComponents.Button;

namespace DORLELIO.Blazor.Shared.Components
{
    public class ButtonsGroup : ComponentBase
    {
        #region Getters

        /// <summary>
        /// A null CssClass concatenates as empty, so the default result is "btn-group ".
        /// </summary>
        protected virtual string getCssClass => "btn-group " + CssClass;
        protected virtual string getCssStyle => CssStyle;
        protected virtual string getButtonLeftCssClass => "btn-lightblue " + ButtonLeftCssClass;
        protected virtual string getButtonLeftCssStyle => ButtonLeftCssStyle;
        protected virtual string getButtonRightCssClass => "btn-lightblue " + ButtonRightCssClass;
        protected virtual string getButtonRightCssStyle => ButtonRightCssStyle;

        #endregion

        #region Parameters

        [Parameter]
        public EventCallback LeftButtonClicked { get; set; }

        [Parameter]
        public EventCallback RightButtonClicked { get; set; }

        [Parameter]
        public string CssClass { get; set; }

        [Parameter]
        public string CssStyle { get; set; }

        [Parameter]
        public string LeftButtonLabel { get; set; }

        [Parameter]
        public string RightButtonLabel { get; set; }

        [Parameter]
        public string ButtonLeftCssStyle { get; set; }


        [Parameter]
        public string ButtonRightCssStyle { get; set; }

        [Parameter]
        public string ButtonLeftCssClass { get; set; }


        [Parameter]
        public string ButtonRightCssClass { get; set; }

        #endregion

        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", getCssClass);
            builder.AddAttribute(2, "style", getCssStyle);

            builder.OpenComponent<STButton>(3);
            builder.AddAttribute(4, "Label", LeftButtonLabel);
            builder.AddAttribute(5, "CssClass", getButtonLeftCssClass);
            builder.AddAttribute(6, "CssStyle", getButtonLeftCssStyle);
            // The parent's parameterless callback is wrapped as a MouseEventArgs handler. The
            // mouse arguments are not passed on, and invoking the callback re-renders the parent
            // that supplied it.
            builder.AddAttribute(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LeftButtonClicked));
            builder.CloseComponent();

            // This whitespace between the buttons keeps the same inline gap that a line break in a
            // .razor template would produce.
            builder.AddMarkupContent(8, "\r\n  ");

            builder.OpenComponent<STButton>(9);
            builder.AddAttribute(10, "Label", RightButtonLabel);
            builder.AddAttribute(11, "CssClass", getButtonRightCssClass);
            builder.AddAttribute(12, "CssStyle", getButtonRightCssStyle);
            builder.AddAttribute(13, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RightButtonClicked));
            builder.CloseComponent();

            builder.CloseElement();
        }

        #endregion
    }
}
