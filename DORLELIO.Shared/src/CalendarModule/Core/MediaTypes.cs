/*
 * Holds shared Content-Type header values for XML encoded as UTF-8 and for raw binary data.
 */
using System.Net.Http.Headers;
using System.Text;

namespace DORLELIO.Shared.CalendarModule.Core;

internal static class MediaTypes
{
  /// <summary>
  /// WebName gives "utf-8", so the header reads "application/xml; charset=utf-8".
  /// </summary>
  internal static readonly MediaTypeHeaderValue xmlMediaType
      = new MediaTypeHeaderValue("application/xml") { CharSet = Encoding.UTF8.WebName };

  internal static readonly MediaTypeHeaderValue binaryDataMediaType
      = new MediaTypeHeaderValue("application/octet-stream");
}
