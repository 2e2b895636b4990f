/*
 * Posts print requests as JSON to the local service and returns its parsed reply.
 * PrintDocumentAsync targets "print/printdocument" and PrintTestDocumentAsync targets
 * "print/printtestdocument", both relative to the named client's base address. PostAsync
 * serializes the request with System.Net.Http.Json, and GetResult reads the response with
 * Newtonsoft.Json whatever the status code.
 */
using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.RegistrationModule;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Proxies
{
    /// <summary>
    /// Sends print jobs as JSON to the local service through the named "DORLELIO.LocalCarrier" client.
    /// </summary>
    public class LocalCarrierPrintProxy : ILocalCarrierPrintProxy, IPrintProxy
    {
        private readonly HttpClient httpClient;

        public LocalCarrierPrintProxy(IHttpClientFactory httpClientFactory)
        {
            this.httpClient = httpClientFactory.CreateClient("DORLELIO.LocalCarrier");
        }

        public async Task<DORLELIOResult<PrintDocumentResponseDTO>> PrintDocumentAsync(PrintDocumentRequestDTO request)
        {
            return await PostAsync<PrintDocumentRequestDTO, DORLELIOResult<PrintDocumentResponseDTO>>(request, GenerateUri("print", "printdocument"));
        }

        public async Task<DORLELIOResult<PrintTestDocumentResponseDTO>> PrintTestDocumentAsync(PrintTestDocumentRequestDTO request)
        {
            return await PostAsync<PrintTestDocumentRequestDTO, DORLELIOResult<PrintTestDocumentResponseDTO>>(request, GenerateUri("print", "printtestdocument"));
        }

        protected async Task<TResult> PostAsync<TRequest, TResult>(TRequest request, string uri) where TResult : new()
        {
            // PostAsJsonAsync uses System.Text.Json web defaults, so request property names go out
            // camel-cased and Newtonsoft attributes on request DTOs have no effect here. Only the
            // response side uses Newtonsoft.
            var response = await this.httpClient.PostAsJsonAsync(uri, request);
            return await GetResult<TResult>(response);
        }

        protected async Task<T> GetResult<T>(HttpResponseMessage response) where T : new()
        {
            var content = await response.Content.ReadAsStringAsync();
            var settings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            return JsonConvert.DeserializeObject<T>(content, settings);
        }

        /// <summary>
        /// Builds "controller/endpoint". A null controller becomes empty, and a null endpoint
        /// yields the controller alone, so ("print", null) gives "print".
        /// </summary>
        private static string GenerateUri(string controller, string? endpoint)
        {
            string result = controller ?? "";
            if (endpoint != null)
            {
                result += "/" + endpoint;
            }
            return result;
        }
    }
}
