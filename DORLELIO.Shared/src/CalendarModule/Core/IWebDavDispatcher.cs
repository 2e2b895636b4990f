/*
 * Contract for the single point through which WebDAV requests leave. It exposes a base address and
 * sends one request built from a method, parameters, a cancellation token and a completion option.
 */
using DORLELIO.Shared.CalendarModule.Request;
using DORLELIO.Shared.CalendarModule.Response;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace DORLELIO.Shared.CalendarModule.Core
{
    internal interface IWebDavDispatcher
    {
        Uri BaseAddress { get; }

        Task<HttpResponseMessage> Send(
            Uri? requestUri, HttpMethod method, RequestParameters requestParams,
            CancellationToken cancellationToken,
            HttpCompletionOption httpCompletionOption = HttpCompletionOption.ResponseContentRead);
    }
}
