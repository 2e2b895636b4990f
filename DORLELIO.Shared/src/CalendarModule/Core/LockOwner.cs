namespace DORLELIO.Shared.CalendarModule.Core;

/// <summary>
/// The base class for lock owners.
/// </summary>
public abstract class LockOwner
{
  /// <summary>
  /// Gets the string value of the lock owner.
  /// </summary>
  public abstract string Value { get; }
}
