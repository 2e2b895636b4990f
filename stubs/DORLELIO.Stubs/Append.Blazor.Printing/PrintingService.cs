// Stand-in for Append.Blazor.Printing's PrintingService (not served by any registry here): loads the
// PDF into a hidden frame and calls the browser's print on it, through IJSRuntime and the module
// wwwroot/Append.Blazor.Printing/printing.js of this library.
using Microsoft.JSInterop;

namespace Append.Blazor.Printing;

public class PrintingService : IPrintingService
{
    private const string ModulePath = "./_content/DORLELIO.Stubs/Append.Blazor.Printing/printing.js";

    private readonly IJSRuntime jsRuntime;
    private IJSObjectReference module;

    public PrintingService(IJSRuntime jsRuntime)
    {
        this.jsRuntime = jsRuntime;
    }

    public async Task Print(PrintOptions options)
    {
        module ??= await jsRuntime.InvokeAsync<IJSObjectReference>("import", ModulePath);
        await module.InvokeVoidAsync("print", options.Printable, options.Base64);
    }
}
