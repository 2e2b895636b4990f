// Stand-in for Blazored.Modal.Services.IModalService (not served by any registry here): shows a
// component as a modal inside CascadingBlazoredModal and hands back a reference to its result.
using Microsoft.AspNetCore.Components;

namespace Blazored.Modal.Services;

public interface IModalService
{
    IModalReference Show<TComponent>(string title, ModalParameters parameters, ModalOptions options)
        where TComponent : IComponent;

    IModalReference Show(Type component, string title, ModalParameters parameters, ModalOptions options);
}
