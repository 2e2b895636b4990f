using DORLELIO.Shared.CalendarModule.Helpers;
using System.Xml.Linq;

namespace DORLELIO.Shared.CalendarModule.Core;

/// <summary>
/// Holder class for single WebDAV Property instance.
/// </summary>
public class WebDavProperty
{
  /// <summary>
  /// Initializes a new instance of the <see cref="WebDavProperty"/> class.
  /// </summary>
  /// <param name="name">The qualified name of the property.</param>
  /// <param name="value">The value of the property.</param>
  public WebDavProperty(XName name, string value)
  {
    Guard.NotNullOrEmpty((name ?? (XName)"").ToString(), nameof(name));

    this.Name = name;
    // Value is never checked and may be null or empty; only the name is guarded.
    this.Value = value;
  }

  /// <summary>
  /// Gets the qualified name of the property.
  /// </summary>
  public XName Name { get; }

  /// <summary>
  /// Gets the value of the property.
  /// </summary>
  public string Value { get; }

  /// <summary>
  /// Returns a string representation of this instance.
  /// </summary>
  /// <returns>A string representation of this instance.</returns>
  public override string ToString()
  {
    // Doubled braces produce literal braces, for example { Name: {DAV:}displayname, Value: Room 12
    // }.
    return $"{{ Name: {this.Name}, Value: {this.Value} }}";
  }
}
