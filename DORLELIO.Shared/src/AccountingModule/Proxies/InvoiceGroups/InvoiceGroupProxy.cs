/*
 * Proxy for invoice groups that inherits the generic entity operations from DORLELIOProxyBase and
 * adds a save call under accounting/InvoiceGroups.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.InvoiceGroups;
using DORLELIO.Shared.Core.DTOs.AccountingModule.InvoiceGroups;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.InvoiceGroups {
    public class InvoiceGroupProxy : DORLELIOProxyBase<InvoiceGroupDTO>, IInvoiceGroupProxy, IEntityProxy<InvoiceGroupDTO> {
        private readonly IPMSApiClient client;
        public override string Controller { get; set; } = "accounting/InvoiceGroups";

        public InvoiceGroupProxy(IPMSApiClient client) : base(client) {
            this.client = client;
        }

        public async Task<InvoiceGroupDTO> SaveAsync(InvoiceGroupDTO entityDTO, string? cultureCode = null) {
            // Posts to the SaveAsync action and returns the group the server sends back.
            // cultureCode is passed positionally as the fourth argument.
            return await client.PostAsync<InvoiceGroupDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
        }
    }
}
