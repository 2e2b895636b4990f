/*
 * Holds HTTP header names as static strings, so each name is spelled in one place.
 */
namespace DORLELIO.Shared.CalendarModule.Core;

internal static class WebDavHeaders
{
  public static readonly string Depth = "Depth";
  public static readonly string Destination = "Destination";
  public static readonly string If = "If";
  public static readonly string LockToken = "Lock-Token";
  public static readonly string Overwrite = "Overwrite";
  public static readonly string Timeout = "Timeout";
  public static readonly string Translate = "Translate";
}
