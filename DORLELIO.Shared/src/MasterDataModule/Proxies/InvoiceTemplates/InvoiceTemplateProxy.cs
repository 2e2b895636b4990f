/*
 * Adds a save operation for invoice templates to the operations inherited from DORLELIOProxyBase,
 * which is built on the same API client. SaveAsync posts the template to the Controller route,
 * uses its own method name as the action, and returns the object the client hands back.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.InvoiceTemplates;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.InvoiceTemplates;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.InvoiceTemplates
{
    public class InvoiceTemplateProxy : DORLELIOProxyBase<InvoiceTemplateDTO>, IInvoiceTemplateProxy
    {
        private readonly IPMSApiClient apiClient;
        private readonly ILogger<InvoiceTemplateProxy> logger;


        /// <summary>
        /// Overrides the base route; SaveAsync reads this value on every call, so changing it
        /// redirects the save.
        /// </summary>
        public override string Controller { get; set; } = $"masterdata/InvoiceTemplates";

        public InvoiceTemplateProxy(IPMSApiClient apiClient, ILogger<InvoiceTemplateProxy> logger)
            : base(apiClient)
        {
            this.apiClient = apiClient;
            this.logger = logger;
        }

        public async Task<InvoiceTemplateDTO> SaveAsync(InvoiceTemplateDTO entityDTO, string? cultureCode = null)
        {
            return await apiClient.PostAsync<InvoiceTemplateDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
        }
    }
}
