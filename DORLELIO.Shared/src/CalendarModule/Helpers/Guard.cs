namespace DORLELIO.Shared.CalendarModule.Helpers;

/// <summary>
/// Argument checks used by the WebDAV types' constructors.
/// </summary>
internal static class Guard
{
  public static void NotNull(object? value, string parameterName)
  {
    if (value == null)
    {
      throw new ArgumentNullException(parameterName);
    }
  }

  public static void NotNullOrEmpty(string? value, string parameterName)
  {
    if (string.IsNullOrEmpty(value))
    {
      throw new ArgumentException("Value cannot be null or empty.", parameterName);
    }
  }
}
