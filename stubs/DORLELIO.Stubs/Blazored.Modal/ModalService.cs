// Stand-in for Blazored.Modal's modal service (not served by any registry here). It keeps the modals
// that are open, in the order they were shown; CascadingBlazoredModal renders them and re-renders
// when ModalsChanged fires. Register it as IModalService (scoped) in the host.
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;

namespace Blazored.Modal;

public class ModalService : IModalService
{
    private readonly List<ModalReference> modals = new();
    private readonly object sync = new();

    /// <summary>Raised whenever a modal is shown or closed; may fire on any thread.</summary>
    public event Action ModalsChanged;

    /// <summary>The open modals, oldest first.</summary>
    public IReadOnlyList<ModalReference> Modals
    {
        get
        {
            lock (sync)
            {
                return modals.ToList();
            }
        }
    }

    public IModalReference Show<TComponent>(string title, ModalParameters parameters, ModalOptions options)
        where TComponent : IComponent
    {
        return Show(typeof(TComponent), title, parameters, options);
    }

    public IModalReference Show(Type component, string title, ModalParameters parameters, ModalOptions options)
    {
        var reference = new ModalReference(this, component, title, parameters ?? new ModalParameters(), options ?? new ModalOptions());
        lock (sync)
        {
            modals.Add(reference);
        }

        ModalsChanged?.Invoke();
        return reference;
    }

    internal void Close(ModalReference reference, ModalResult result)
    {
        bool removed;
        lock (sync)
        {
            removed = modals.Remove(reference);
        }

        if (!removed)
        {
            return;
        }

        ModalsChanged?.Invoke();
        reference.Complete(result);
    }
}

/// <summary>One shown modal: what to render and the task its result arrives on.</summary>
public class ModalReference : IModalReference
{
    private readonly ModalService service;
    private readonly TaskCompletionSource<ModalResult> result = new(TaskCreationOptions.RunContinuationsAsynchronously);

    internal ModalReference(ModalService service, Type componentType, string title, ModalParameters parameters, ModalOptions options)
    {
        this.service = service;
        ComponentType = componentType;
        Title = title;
        Parameters = parameters;
        Options = options;
    }

    public Guid Id { get; } = Guid.NewGuid();

    public Type ComponentType { get; }

    public string Title { get; }

    public ModalParameters Parameters { get; }

    public ModalOptions Options { get; }

    public Task<ModalResult> Result => result.Task;

    public void Close() => Close(ModalResult.Ok<object>(null));

    internal void Close(ModalResult modalResult) => service.Close(this, modalResult);

    internal void Complete(ModalResult modalResult) => result.TrySetResult(modalResult);
}
