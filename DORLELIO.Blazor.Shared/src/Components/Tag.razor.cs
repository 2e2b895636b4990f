/*
 * Shows a removable label that turns into a text input while the label is blank. A blank Label on
 * parameter set starts edit mode, and the input is focused after the first render. Losing focus
 * either leaves edit mode or, if the label is still blank, asks the parent to delete the tag.
 * Typed text goes straight to LabelChanged, and Label itself changes only when the parent passes a
 * new value.
 */
#pragma warning disable
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using System.Linq.Expressions;

namespace DORLELIO.Blazor.Shared.Components;

public class Tag : ComponentBase
{
    private bool editModeActive;
    private InputText input;

    [Parameter]
    public string Label { get; set; }

    [Parameter]
    public EventCallback<string> LabelChanged { get; set; }

    [Parameter]
    public EventCallback<string> OnDelete { get; set; }

    protected override void OnParametersSet()
    {
        // This only switches edit mode on. Leaving it happens in OnFocusLost, so a later non-blank
        // Label does not end editing by itself.
        if (string.IsNullOrWhiteSpace(Label))
        {
            editModeActive = true;
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Runs only on the first render, so a tag that enters edit mode later is not focused
        // automatically. The input field is filled by the reference capture when the InputText is
        // rendered.
        if (editModeActive & firstRender)
        {
            await input.Element.Value.FocusAsync();
        }
    }

    public async Task DeleteAsync()
    {
        if (OnDelete.HasDelegate)
        {
            // The current Label is passed so the parent can tell which tag to remove.
            await OnDelete.InvokeAsync(Label);
        }
    }

    private async Task OnFocusLost()
    {
        // A tag left blank removes itself rather than staying as an empty chip.
        if (string.IsNullOrWhiteSpace(Label))
        {
            await DeleteAsync();
        }
        else
        {
            editModeActive = false;
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "class", "st-tag-wrapper");

        if (!editModeActive)
        {
            builder.OpenElement(3, "span");
            builder.AddContent(5, Label);
            builder.CloseElement();
            builder.AddMarkupContent(6, "\r\n        ");

            builder.OpenComponent<STButton>(7);
            builder.AddAttribute(8, "CssClass", "btn st-button btn-lightblue btn-small fa-solid fa-trash-can");
            builder.AddAttribute(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteAsync));
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<InputText>(10);
            builder.AddAttribute(11, "Value", Label);
            builder.AddAttribute(12, "ValueExpression", (Expression<Func<string>>)(() => Label));
            // Edits go to the parent unchanged. The shown value comes back only through the Label
            // parameter.
            builder.AddAttribute(13, "ValueChanged", EventCallback.Factory.Create<string>(this, LabelChanged));
            builder.AddAttribute(14, "onfocusout", EventCallback.Factory.Create<FocusEventArgs>(this, OnFocusLost));
            builder.AddComponentReferenceCapture(15, component => input = (InputText)component);
            builder.CloseComponent();
        }

        builder.CloseElement();
    }
}
