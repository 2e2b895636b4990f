// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Button.STButton of the maker's Blazor UI library
// (not held by the project): a plain <button> showing its Label and ChildContent that raises OnClick unless it is
// read-only. (An "onclick" attribute given to the component binds to OnClick, as Blazor matches parameter names
// regardless of case.)
using Galbelix.Blazor.Enums;
using Galbelix.Blazor.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Galbelix.Blazor.Components.GalbelixComponents.Button;

public class STButton : ComponentBase
{
    [Parameter]
    public string Id { get; set; }

    [Parameter]
    public string Label { get; set; }

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    [Parameter]
    public string CssClass { get; set; }

    [Parameter]
    public string CssStyle { get; set; }

    [Parameter]
    public bool IsReadonly { get; set; }

    [Parameter]
    public ButtonType ButtonType { get; set; } = ButtonType.Button;

    [Parameter]
    public EventCallback<MouseEventArgs> OnClick { get; set; }

    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; }

    protected virtual string getCssClass => "btn st-button".AddCssClass(CssClass);

    private async Task ClickAsync(MouseEventArgs args)
    {
        if (!IsReadonly)
            await OnClick.InvokeAsync(args);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "button");
        builder.AddMultipleAttributes(1, AdditionalAttributes);
        builder.AddAttribute(2, "id", Id);
        builder.AddAttribute(3, "type", ButtonType.ToString().ToLowerInvariant());
        builder.AddAttribute(4, "class", getCssClass);
        builder.AddAttribute(5, "style", CssStyle);
        builder.AddAttribute(6, "disabled", IsReadonly);
        builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
        builder.AddContent(8, Label);
        builder.AddContent(9, ChildContent);
        builder.CloseElement();
    }
}
