// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Text.STSearchField of the maker's Blazor UI library
// (not held by the project): a search box whose text is bound as it is typed and which raises OnKeyUp.
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Galbelix.Blazor.Components.GalbelixComponents.Text;

public class STSearchField : STFormInputBase<string>
{
    [Parameter]
    public EventCallback<KeyboardEventArgs> OnKeyUp { get; set; }

    protected override string getCssClass => $"st-search-field {CssClass}";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        BuildInput(builder, "search", "oninput", new Dictionary<string, object>
        {
            ["onkeyup"] = EventCallback.Factory.Create<KeyboardEventArgs>(this, args => OnKeyUp.InvokeAsync(args))
        });
    }
}
