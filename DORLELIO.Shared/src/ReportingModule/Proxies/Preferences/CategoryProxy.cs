/*
 * Proxy for report categories that gets its behaviour from the shared proxy base. It only sets the
 * route and keeps the API client.
 */
using Microsoft.AspNetCore.Components.Forms;
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReportingModule.Interfaces.Preferences;
using System.Net.Http.Json;

namespace DORLELIO.Shared.ReportingModule.Proxies.Preferences
{
    public class CategoryProxy : DORLELIOProxyBase<CategoryDTO>, ICategoryProxy
    {
        private readonly IPMSApiClient apiClient;
        /// <summary>
        /// All base calls go under this route prefix, so changing it moves every request.
        /// </summary>
        public override string Controller { get; set; } = "reporting/Categories";

        public CategoryProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }
    }
}
