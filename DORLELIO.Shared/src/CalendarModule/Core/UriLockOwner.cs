namespace DORLELIO.Shared.CalendarModule.Core;

/// <summary>
/// A WebDAV <see cref="LockOwner"/> that is a URL.
/// </summary>
public class UriLockOwner : LockOwner
{
  /// <summary>
  /// Initializes a new instance of the <see cref="UriLockOwner"/> class with a specified URI.
  /// </summary>
  /// <param name="absoluteUri">An absolute URI string.</param>
  public UriLockOwner(string absoluteUri)
  {
    // A null, relative or malformed string throws ArgumentException, so Value always holds a
    // well-formed absolute URI string.
    if (!Uri.IsWellFormedUriString(absoluteUri, UriKind.Absolute))
    {
      throw new ArgumentException("The parameter uri should be a valid absolute uri.", nameof(absoluteUri));
    }

    this.Value = absoluteUri;
  }

  /// <inheritdoc />
  public override string Value { get; }
}
