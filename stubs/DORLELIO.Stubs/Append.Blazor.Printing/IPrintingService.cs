// Stand-in for Append.Blazor.Printing's IPrintingService (not served by any registry here): opens the
// browser's print dialog for a document.
namespace Append.Blazor.Printing;

public interface IPrintingService
{
    Task Print(PrintOptions options);
}
