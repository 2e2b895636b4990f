// Stand-in for Galbelix.Blazor.EventCallbacks of the maker's Blazor UI library (not held by the project), which
// 001's _Imports.cs imports globally although nothing in the project calls into it yet: raising an event handler
// that a component holds as a plain attribute value (an EventCallback or a delegate).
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
