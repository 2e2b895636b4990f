/*
 * Renders a Bootstrap collapse toggle: a label div whose data-bs attributes make Bootstrap's
 * script, not Blazor, toggle every element carrying the class "collapse-" followed by Id. The two
 * chevrons and the optional content div all carry that class, so one click swaps the visible
 * chevron and shows or hides the content together.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORLELIO.Blazor.Shared.Components
{
    public class Collapse : ComponentBase
    {
        #region Parameters

        [Parameter]
        public RenderFragment CollapseChildContent { get; set; }

        [Parameter]
        public string Id { get; set; } = "";

        [Parameter]
        public string CssClass { get; set; } = "";

        [Parameter]
        public string CssStyle { get; set; } = "";

        [Parameter]
        public string ContentCssClass { get; set; } = "";

        [Parameter]
        public string ContentCssStyle { get; set; } = "";

        [Parameter]
        public string Label { get; set; } = "";

        #endregion

        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // For example, Id "details" gives "collapse-details" and the target selector
            // ".collapse-details". Components that share an Id, including the default empty one,
            // also share a target and toggle each other.
            string collapseClass = "collapse-" + Id;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "st-collapse d-flex-center gap-1 justify-content-center " + CssClass);
            builder.AddAttribute(2, "style", CssStyle);
            builder.AddAttribute(3, "data-bs-toggle", "collapse");
            // A class selector is used rather than an id so that several elements are toggled at
            // once.
            builder.AddAttribute(4, "data-bs-target", "." + collapseClass);
            builder.AddAttribute(5, "aria-expanded", "true");
            builder.AddAttribute(6, "aria-controls", collapseClass);
            builder.AddContent(7, Label);
            builder.AddMarkupContent(8, "\r\n    ");
            builder.OpenElement(9, "span");
            // This chevron starts hidden ("collapse") while the down chevron starts visible
            // ("show"), so each toggle leaves exactly one of them visible.
            builder.AddAttribute(10, "class", "fa-solid fa-chevron-up " + collapseClass + " collapse");
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n    ");
            builder.OpenElement(12, "span");
            builder.AddAttribute(13, "class", "fa-solid fa-chevron-down " + collapseClass + " show ");
            builder.CloseElement();
            builder.CloseElement();

            // Without child content, clicking the label only swaps the chevrons.
            if (CollapseChildContent != null)
            {
                builder.OpenElement(14, "div");
                // The content starts collapsed, matching the down chevron that starts visible.
                builder.AddAttribute(15, "class", "st-collapse-content collapse " + collapseClass + " " + ContentCssClass);
                builder.AddAttribute(16, "style", ContentCssStyle);
                builder.AddContent(17, CollapseChildContent);
                builder.CloseElement();
            }
        }

        #endregion
    }
}
