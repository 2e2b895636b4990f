// Stands in for TelerikRootComponent of Telerik UI for Blazor, which no registry here serves: the
// element the Telerik components sit in; it draws its ChildContent inside a plain container.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Telerik.Blazor.Components
{
    public class TelerikRootComponent : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "k-root");
            builder.AddContent(2, ChildContent);
            builder.CloseElement();
        }
    }
}
