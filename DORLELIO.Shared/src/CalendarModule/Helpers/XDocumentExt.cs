/*
 * Parses XML text and returns null instead of throwing on any exception, including null input.
 */
using System.Xml.Linq;

namespace DORLELIO.Shared.CalendarModule.Helpers;

internal static class XDocumentExt
{
  public static XDocument? TryParse(string text)
  {
    try
    {
      return XDocument.Parse(text);
    }
    catch
    {
      return null;
    }
  }
}
