using DORLELIO.Shared.CalendarModule.Helpers;
using System.Xml.Linq;

namespace DORLELIO.Shared.CalendarModule.Core;

/// <summary>
/// Holder class for single WebDAV Property status
/// </summary>
public class WebDavPropertyStatus
{
  /// <summary>
  /// Initializes a new instance of the <see cref="WebDavPropertyStatus"/> class.
  /// </summary>
  /// <param name="name">The qualified name of the property.</param>
  /// <param name="statusCode">The status code defined in the reponse.</param>
  public WebDavPropertyStatus(XName name, int statusCode)
      : this(name, statusCode, null)
  {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="WebDavPropertyStatus"/> class.
  /// </summary>
  /// <param name="name">The qualified name of the property.</param>
  /// <param name="statusCode">The status code defined in the response.</param>
  /// <param name="description">The error description defined in the response.</param>
  public WebDavPropertyStatus(XName name, int statusCode, string description)
  {
    Guard.NotNullOrEmpty((name ?? (XName)"").ToString(), nameof(name));

    this.Name = name;
    this.StatusCode = statusCode;
    // This may be null, because the two-argument constructor always passes null.
    this.Description = description;
  }

  /// <summary>
  /// Gets the qualified name of the property.
  /// </summary>
  public XName Name { get; }

  /// <summary>
  /// Gets the status code defined in the reponse.
  /// </summary>
  public int StatusCode { get; }

  /// <summary>
  /// Gets the description provided by the server.
  /// </summary>
  public string Description { get; }

  /// <summary>
  /// Gets a value indicating whether the current response status has been successful in the semanatic meaning.
  /// </summary>
  public virtual bool IsSuccessful
  {
    // Any 2xx code counts as success: 200, 204 and 207 give true, while 199, 300, 404 and 424 give
    // false. It is virtual, so subclasses may change the range.
    get => this.StatusCode >= 200 && this.StatusCode <= 299;
  }

  /// <summary>
  /// Returns a string representation of this instance.
  /// </summary>
  /// <returns>A string representation of this instance.</returns>
  public override string ToString()
  {
    // A null Description renders as empty, for example { Name: {DAV:}getetag, StatusCode: 404,
    // Description:  }.
    return $"{{ Name: {this.Name}, StatusCode: {this.StatusCode}, Description: {this.Description} }}";
  }
}
