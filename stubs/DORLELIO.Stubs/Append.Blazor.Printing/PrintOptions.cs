// Stand-in for Append.Blazor.Printing's PrintOptions (not served by any registry here): what to
// print, a PDF given by URL or, with Base64 set, as base64 text.
namespace Append.Blazor.Printing;

public class PrintOptions
{
    public PrintOptions(string printable)
    {
        Printable = printable;
    }

    public string Printable { get; set; }

    public bool Base64 { get; set; }
}
