// Stand-in for Blazored.Modal's BlazoredModalInstance (not served by any registry here): renders one
// shown modal (background, frame, title and the component with its parameters) and cascades itself
// so the component can close itself with a result.
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Blazored.Modal;

public class BlazoredModalInstance : ComponentBase
{
    [Parameter]
    public ModalReference Modal { get; set; }

    /// <summary>The title given to IModalService.Show.</summary>
    public string Title => Modal?.Title;

    /// <summary>Closes the modal with an Ok result whose data is null.</summary>
    public Task CloseAsync() => CloseAsync(ModalResult.Ok<object>(null));

    public Task CloseAsync(ModalResult modalResult)
    {
        Modal.Close(modalResult);
        return Task.CompletedTask;
    }

    /// <summary>Closes the modal with a cancelled result without data.</summary>
    public Task CancelAsync() => CancelAsync(ModalResult.Cancel());

    public Task CancelAsync(ModalResult modalResult)
    {
        Modal.Close(modalResult);
        return Task.CompletedTask;
    }

    private Task OnBackgroundClick()
    {
        if (Modal.Options.DisableBackgroundCancel == true)
        {
            return Task.CompletedTask;
        }

        return CancelAsync();
    }

    private ModalReference renderedModal;

    /// <summary>
    /// Renders again only for another modal, so showing or closing other modals does not hand the
    /// shown component its parameters anew.
    /// </summary>
    protected override bool ShouldRender() => !ReferenceEquals(renderedModal, Modal);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        renderedModal = Modal;
        var position = Modal.Options.Position ?? ModalPosition.Middle;
        var size = Modal.Options.Size ?? ModalSize.Medium;

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "blazored-modal-container");
        builder.AddAttribute(2, "style", "position:fixed;inset:0;z-index:1050;display:flex;"
            + (position == ModalPosition.BottomRight ? "align-items:flex-end;justify-content:flex-end;" : "align-items:center;justify-content:center;"));

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "blazored-modal-overlay");
        builder.AddAttribute(5, "style", "position:absolute;inset:0;background:rgba(0,0,0,0.5);");
        builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnBackgroundClick));
        builder.CloseElement();

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "blazored-modal blazored-modal-" + position.ToString().ToLowerInvariant() + " blazored-modal-size-" + size.ToString().ToLowerInvariant());
        builder.AddAttribute(9, "style", "position:relative;background:#fff;max-height:100vh;overflow:auto;"
            + (size == ModalSize.Large ? "width:80vw;" : "width:500px;max-width:100vw;"));

        if (!string.IsNullOrEmpty(Modal.Title))
        {
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "blazored-modal-header");
            builder.OpenElement(12, "h3");
            builder.AddAttribute(13, "class", "blazored-modal-title");
            builder.AddContent(14, Modal.Title);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "blazored-modal-content");
        builder.OpenComponent<CascadingValue<BlazoredModalInstance>>(17);
        builder.AddAttribute(18, "Value", this);
        builder.AddAttribute(19, "IsFixed", true);
        builder.AddAttribute(20, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent(0, Modal.ComponentType);
            foreach (var parameter in Modal.Parameters)
            {
                content.AddAttribute(1, parameter.Key, parameter.Value);
            }
            content.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }
}
