using DORLELIO.Shared.CalendarModule.Helpers;

namespace DORLELIO.Shared.CalendarModule.Core;

/// <summary>
/// A lock owner that is a principal defined by a name.
/// </summary>
public class PrincipalLockOwner : LockOwner
{
  /// <summary>
  /// Initializes a new instance of the <see cref="PrincipalLockOwner"/> class with a specified name.
  /// </summary>
  /// <param name="principalName">The name of the lock owner.</param>
  public PrincipalLockOwner(string principalName)
  {
    Guard.NotNull(principalName, nameof(principalName));

    // The name is stored exactly as given, with no trimming or format check, and is returned as
    // Value.
    this.Value = principalName;
  }

  /// <inheritdoc />
  public override string Value { get; }
}
