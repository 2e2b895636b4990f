// Stand-in for Blazored.Modal's CascadingBlazoredModal (not served by any registry here): cascades
// the IModalService to its content and renders every modal shown through it, oldest first.
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Blazored.Modal;

/// <summary>
/// This takes only ChildContent, whereas Blazored.Modal's version also accepts defaults such as
/// Position and Size for all modals.
/// </summary>
public class CascadingBlazoredModal : ComponentBase, IDisposable
{
    [Inject]
    private IModalService ModalService { get; set; }

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    private ModalService Service => (ModalService)ModalService;

    protected override void OnInitialized()
    {
        Service.ModalsChanged += OnModalsChanged;
    }

    private void OnModalsChanged()
    {
        _ = InvokeAsync(StateHasChanged);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CascadingValue<IModalService>>(0);
        builder.AddAttribute(1, "Value", ModalService);
        builder.AddAttribute(2, "IsFixed", true);
        builder.AddAttribute(3, "ChildContent", ChildContent);
        builder.CloseComponent();

        foreach (var modal in Service.Modals)
        {
            builder.OpenComponent<BlazoredModalInstance>(4);
            builder.SetKey(modal.Id);
            builder.AddAttribute(5, "Modal", modal);
            builder.CloseComponent();
        }
    }

    public void Dispose()
    {
        Service.ModalsChanged -= OnModalsChanged;
    }
}
