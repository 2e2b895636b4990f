// Stand-in for the maker's implementation of Galbelix.Blazor.Interfaces.IJSService (not held by the project):
// reads the window size through IJSRuntime.
using Galbelix.Blazor.Models;
using Microsoft.JSInterop;

namespace Galbelix.Blazor.Interfaces;

public class JSService : IJSService
{
    private readonly IJSRuntime jsRuntime;

    public JSService(IJSRuntime jsRuntime)
    {
        this.jsRuntime = jsRuntime;
    }

    public async Task<Dimension> GetClientDimension()
    {
        return new Dimension
        {
            Width = await jsRuntime.InvokeAsync<int>("eval", "window.innerWidth"),
            Height = await jsRuntime.InvokeAsync<int>("eval", "window.innerHeight")
        };
    }
}
