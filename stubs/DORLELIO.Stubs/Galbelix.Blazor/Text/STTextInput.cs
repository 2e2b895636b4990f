// Stand-in for Galbelix.Components.Text.STTextInput of the maker's Blazor UI library (not held by the project):
// a labelled text box bound to a string through Value/ValueChanged.
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Components.Text;

public class STTextInput : STAlphanumericFormInputBase<string>
{
    protected override string getCssClass => $"st-text-input {CssClass}";

    protected override bool TryParseValue(string text, out string value)
    {
        value = text;
        return true;
    }

    protected override string FormatValue(string value) => value;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        BuildInput(builder, "text");
    }
}
