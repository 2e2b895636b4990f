using System.Net.Http.Headers;

namespace DORLELIO.Shared.CalendarModule.Request;

/// <summary>
/// Headers and body that the dispatcher puts on one WebDAV request.
/// </summary>
internal class RequestParameters
{
  public IReadOnlyCollection<KeyValuePair<string, string>> Headers { get; set; } = new List<KeyValuePair<string, string>>();

  public HttpContent? Content { get; set; }

  public MediaTypeHeaderValue? ContentType { get; set; }
}
