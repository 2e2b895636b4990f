namespace DORLELIO.Shared.ReportingModule.Proxies
{
    using DORLELIO.Shared.Core.DTOs.ReportingModule.ReportConfigurations;
    using DORLELIO.Shared.Core.DTOs.ReportTemplates;
    using DORLELIO.Shared.Core.Shared.Interfaces;
    using DORLELIO.Shared.ReportingModule.Interfaces;

    /// <summary>
    /// The report generator proxy class
    /// </summary>
    /// <seealso cref="IReportGeneratorProxy" />
    internal class ReportGeneratorProxy : IReportGeneratorProxy
    {
        private readonly IPMSApiClient apiClient;
        /// <summary>
        /// Unlike the reservation proxies, this class has no base class. It keeps its own route
        /// prefix in a private property.
        /// </summary>
        private string controller { get; set; } = "reporting/ReportGenerator";

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportGeneratorProxy"/> class.
        /// </summary>
        /// <param name="apiClient">The api client.</param>
        public ReportGeneratorProxy(IPMSApiClient apiClient)
        {
            this.apiClient = apiClient;
        }

        public async Task<ReportRendererDTO> GenerateReportAsync(ReportConfigurationDTO configuration)
        {
            // The configuration is sent as the POST body. The action comes from nameof, so
            // renaming the method changes the route. No culture code is passed.
            return await this.apiClient.PostAsync<ReportRendererDTO>(configuration, this.controller, nameof(GenerateReportAsync));
        }
    }
}
