// Stand-in for Galbelix.Blazor.EventCallbacks of the maker's Blazor UI library (not held by the project): raising an
// event handler that a component received as a plain attribute (an EventCallback or a delegate), as STButton does
// with an "onclick" handed to it.
using Microsoft.AspNetCore.Components;

namespace Galbelix.Blazor.EventCallbacks;

public static class AttributeEventCallback
{
    /// <summary>Raises the handler with the event's arguments; anything else is ignored.</summary>
    public static async Task InvokeAsync<TArgs>(object handler, TArgs args)
    {
        switch (handler)
        {
            case EventCallback<TArgs> typedCallback:
                await typedCallback.InvokeAsync(args);
                break;
            case EventCallback callback:
                await callback.InvokeAsync(args);
                break;
            case Func<TArgs, Task> asyncHandler:
                await asyncHandler(args);
                break;
            case Func<Task> asyncAction:
                await asyncAction();
                break;
            case Action<TArgs> action:
                action(args);
                break;
            case Action action:
                action();
                break;
        }
    }
}
