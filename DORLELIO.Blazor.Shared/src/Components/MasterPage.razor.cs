/*
 * Wraps its child content in an outer "master-page" div and an inner "masterpage-content" div,
 * which gives page content a common frame for styling.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORLELIO.Blazor.Shared.Components
{
    public class MasterPage : ComponentBase
    {
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "master-page");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "masterpage-content");
            // A null ChildContent leaves the inner div empty.
            builder.AddContent(4, ChildContent);
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
