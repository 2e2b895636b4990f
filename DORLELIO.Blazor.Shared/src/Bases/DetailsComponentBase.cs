/*
 * Base for detail sub-components: it asks the top row manager to refresh whenever a field in the
 * cascaded parent EditContext changes, and once after the first render. The handler is attached in
 * OnParametersSet and detached in Dispose, so the renderer has to dispose the component for it to
 * stop receiving the parent's field events.
 */
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components;

namespace DORLELIO.Blazor.Shared.Bases;

public abstract class DetailsComponentBase : ComponentBase, IDisposable
{
    [CascadingParameter] public EditContext? ParentEditContext { get; set; }
    [Inject] public Interfaces.ITopRowManager TopRowManager { get; set; } = default!;
    
    protected override void OnParametersSet()
    {
        if (ParentEditContext != null)
        {
            ParentEditContext.OnFieldChanged += ParentEditContext_OnFieldChanged;
        }
        
        base.OnParametersSet();
    }
    
    private void ParentEditContext_OnFieldChanged(object? sender, FieldChangedEventArgs e)
    {
        // this gets called when the top row shows but has not been initialized yet
        TopRowManager?.InvokeStateChanged(this, EventArgs.Empty);
    }
    
    protected override void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            // Runs once the component has first rendered, so the top row updates even before any
            // field changes.
            TopRowManager?.InvokeStateChanged(this, EventArgs.Empty);
        }
        base.OnAfterRender(firstRender);
    }
    
    public virtual void Dispose()
    {
        if (ParentEditContext != null)
        {
            ParentEditContext.OnFieldChanged -= ParentEditContext_OnFieldChanged;
        }
    }
}
