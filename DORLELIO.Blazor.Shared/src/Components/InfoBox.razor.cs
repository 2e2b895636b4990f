/*
 * Renders a label-and-value box with an optional icon, an optional image and optional extra
 * content, plus an optional tooltip attached to the value. Each element takes its class and style
 * from a protected virtual getter that joins a fixed base class with the matching parameter, so a
 * subclass can restyle any part by overriding that getter. The value paragraph carries a
 * per-instance id, and the STTooltip rendered after the box uses that id as its target.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;

namespace DORLELIO.Blazor.Shared.Components
{
    public class InfoBox : ComponentBase
    {
        [Parameter]
        public string CssClass { get; set; } = string.Empty;

        [Parameter]
        public string CssStyle { get; set; } = string.Empty;

        [Parameter]
        public string IconCssClass { get; set; } = string.Empty;

        [Parameter]
        public string IconCssStyle { get; set; } = string.Empty;

        [Parameter]
        public string ImgCssClass { get; set; } = string.Empty;

        [Parameter]
        public string ImgCssStyle { get; set; } = string.Empty;

        [Parameter]
        public string ContentCssClass { get; set; } = string.Empty;

        [Parameter]
        public string ContentCssStyle { get; set; } = string.Empty;

        [Parameter]
        public string LabelCssClass { get; set; } = string.Empty;

        [Parameter]
        public string LabelCssStyle { get; set; } = string.Empty;

        [Parameter]
        public string ValuesCssClass { get; set; } = string.Empty;

        [Parameter]
        public string ValuesCssStyle { get; set; } = string.Empty;

        [Parameter]
        public string ValueCssClass { get; set; } = string.Empty;

        [Parameter]
        public string ValueCssStyle { get; set; } = string.Empty;

        [Parameter]
        public string AdditionalInfoCssClass { get; set; } = string.Empty;

        [Parameter]
        public string AdditionalInfoCssStyle { get; set; } = string.Empty;

        [Parameter]
        public string ImgSrc { get; set; } = string.Empty;
        /// <summary>
        /// Emitted as data-theme on the outer div, so styles can select on the theme name.
        /// </summary>
        [Parameter]
        public string Theme { get; set; } = "InfoBox";

        [Parameter]
        public string Label { get; set; } = string.Empty;

        [Parameter]
        public string Value { get; set; } = string.Empty;

        [Parameter]
        public string AdditionalInfo { get; set; } = string.Empty;

        /// <summary>
        /// When set, this is rendered inside the values block, below the value paragraph.
        /// </summary>
        [Parameter]
        public RenderFragment? AdditionalInfoContent { get; set; } = null;

        [Parameter]
        public RenderFragment? TooltipContentChild { get; set; } = null;

        /// <summary>
        /// A new Guid for each instance keeps the id unique, so several InfoBoxes on one page each
        /// get their own tooltip target.
        /// </summary>
        private string tootipId { get; set; } = "tootipId" + Guid.NewGuid().ToString();

        /// <summary>
        /// Class getters return a fixed base class followed by the caller's classes; for example,
        /// CssClass "wide" gives "d-flex flex-grow info-box gap-1 wide". Style getters turn null
        /// into an empty string. A subclass can override these values without touching
        /// BuildRenderTree.
        /// </summary>
        protected virtual string getCssClass => "d-flex flex-grow info-box gap-1 " + CssClass;
        protected virtual string getCssStyle => CssStyle ?? "";
        protected virtual string getInfoBoxIconCssClass => "icon-lightblue  " + IconCssClass;
        protected virtual string getInfoBoxIconCssStyle => IconCssStyle ?? "";
        protected virtual string getInfoBoxImgCssClass => ImgCssClass ?? "";
        protected virtual string getInfoBoxImgCssStyle => ImgCssStyle ?? "";
        protected virtual string getInfoBoxContentCssClass => "grid-container-1 gap-1 " + ContentCssClass;
        protected virtual string getInfoBoxContentCssStyle => ContentCssStyle ?? "";
        protected virtual string getInfoBoxLabelCssClass => "bold " + LabelCssClass;
        protected virtual string getInfoBoxLabelCssStyle => LabelCssStyle ?? "";
        protected virtual string getInfoBoxValuesCssClass => ValuesCssClass ?? "";
        protected virtual string getInfoBoxValuesCssStyle => ValuesCssStyle ?? "";
        protected virtual string getInfoBoxValueCssClass => "mb-0 " + ValueCssClass;
        protected virtual string getInfoBoxValueCssStyle => ValueCssStyle ?? "";
        protected virtual string getInfoBoxAdditionalInfoCssClass => AdditionalInfoCssClass ?? "";
        protected virtual string getInfoBoxAdditionalInfoCssStyle => AdditionalInfoCssStyle ?? "";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", getCssClass);
            builder.AddAttribute(2, "style", getCssStyle);
            builder.AddAttribute(3, "data-theme", Theme);

            // Only an exact empty string hides the icon; a null IconCssClass still renders the
            // span with just the base class.
            if (IconCssClass != string.Empty)
            {
                builder.OpenElement(4, "span");
                builder.AddAttribute(5, "class", getInfoBoxIconCssClass);
                builder.AddAttribute(6, "style", getInfoBoxIconCssStyle);
                builder.CloseElement();
            }

            // In the same way, the image is skipped only when ImgSrc is an exact empty string.
            if (ImgSrc != string.Empty)
            {
                builder.OpenElement(7, "img");
                builder.AddAttribute(8, "src", ImgSrc);
                builder.AddAttribute(9, "class", getInfoBoxImgCssClass);
                builder.AddAttribute(10, "style", getInfoBoxImgCssStyle);
                builder.CloseElement();
            }

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", getInfoBoxContentCssClass);
            builder.AddAttribute(13, "style", getInfoBoxContentCssStyle);

            builder.OpenElement(14, "label");
            builder.AddAttribute(15, "class", getInfoBoxLabelCssClass);
            builder.AddAttribute(16, "style", getInfoBoxLabelCssStyle);
            builder.AddContent(17, Label);
            builder.CloseElement();

            builder.AddMarkupContent(18, "\r\n        ");

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", getInfoBoxValuesCssClass);
            builder.AddAttribute(21, "style", getInfoBoxValuesCssStyle);

            builder.OpenElement(22, "p");
            builder.AddAttribute(23, "class", getInfoBoxValueCssClass);
            builder.AddAttribute(24, "style", getInfoBoxValueCssStyle);
            builder.AddAttribute(25, "id", tootipId);
            // Value is inserted as raw HTML rather than escaped text, so any markup in it renders
            // as elements.
            builder.AddContent(26, (MarkupString)Value);
            builder.CloseElement();

            if (AdditionalInfoContent != null)
            {
                builder.OpenElement(27, "div");
                builder.AddAttribute(28, "class", getInfoBoxAdditionalInfoCssClass);
                builder.AddAttribute(29, "style", getInfoBoxAdditionalInfoCssStyle);
                builder.AddContent(30, AdditionalInfoContent);
                builder.CloseElement();
            }

            // Closes, in order, the values block, the content block and the outer box; the tooltip
            // below is therefore a sibling of the box, not a child.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            if (TooltipContentChild != null)
            {
                builder.OpenComponent<STTooltip>(31);
                builder.AddAttribute(32, "TargetId", tootipId);
                builder.AddAttribute(33, "Theme", "infoTootip-popup");
                builder.AddAttribute(34, "Placement", TooltipPlacement.Right);
                // The template ignores its STTooltip argument and renders TooltipContentChild as
                // the tooltip body.
                builder.AddAttribute(35, "TooltipContent", (RenderFragment<STTooltip>)(infoTooltip => tooltipBuilder =>
                {
                    tooltipBuilder.AddContent(36, TooltipContentChild);
                }));
                builder.CloseComponent();
            }
        }
    }
}
