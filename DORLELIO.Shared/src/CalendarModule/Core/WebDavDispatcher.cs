/*
 * Builds one HttpRequestMessage from a URI, an HTTP method and RequestParameters, then sends it
 * through the wrapped HttpClient. The dispatcher owns that client and disposes it. Custom headers
 * are copied onto the request, and the body is attached only when one is present.
 */
using DORLELIO.Shared.CalendarModule.Helpers;
using DORLELIO.Shared.CalendarModule.Request;

namespace DORLELIO.Shared.CalendarModule.Core;

internal class WebDavDispatcher : IWebDavDispatcher
{
  private readonly HttpClient httpClient;

  /// <summary>
  /// Initializes a new instance of the <see cref="WebDavDispatcher"/> class.
  /// </summary>
  /// <param name="httpClient">The underlying <see cref="HttpClient"/> object.</param>
  public WebDavDispatcher(HttpClient httpClient)
  {
    Guard.NotNull(httpClient, nameof(httpClient));

    this.httpClient = httpClient;
  }

  /// <inheritdoc />
  public Uri? BaseAddress => this.httpClient.BaseAddress;

  /// <inheritdoc />
  public async Task<HttpResponseMessage> Send(Uri requestUri, HttpMethod method, RequestParameters requestParams, CancellationToken cancellationToken, HttpCompletionOption httpCompletionOption = HttpCompletionOption.ResponseContentRead)
  {
    // Disposing the request also disposes its Content, so the content passed in RequestParameters
    // is used up by this call and cannot be sent again.
    using var request = new HttpRequestMessage(method, requestUri);

    foreach (var customHeader in requestParams.Headers)
    {
      request.Headers.Add(customHeader.Key, customHeader.Value);
    }

    if (requestParams.Content != null)
    {
      request.Content = requestParams.Content;
      // A ContentType given without Content is ignored. When ContentType is null, the content
      // keeps its own header.
      if (requestParams.ContentType != null)
      {
        request.Content.Headers.ContentType = requestParams.ContentType;
      }
    }

    return await httpClient.SendAsync(request, httpCompletionOption, cancellationToken).ConfigureAwait(false);
  }

  /// <inheritdoc />
  public void Dispose()
  {
    this.DisposeManagedResources();
  }

  protected virtual void DisposeManagedResources()
  {
    this.httpClient?.Dispose();
  }
}
