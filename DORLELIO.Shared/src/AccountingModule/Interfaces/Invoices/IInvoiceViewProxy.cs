/*
 * Invoice view contract adding a read of invoices delayed up to a date and a grid read. The grid
 * read is driven by a Telerik DataSourceRequest carrying paging, sorting and filtering, and
 * returns an envelope of views.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using Telerik.DataSource;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Invoices {
    public interface IInvoiceViewProxy : IEntityProxy<InvoiceViewDTO> {
        public Task<List<InvoiceViewDTO>> GetDelayedInvoicesUntilAsync(DateOnly date, string? cultureCode = null);
        public Task<ViewDataEnvelopeDTO<InvoiceViewDTO>> GetByDataSourceRequest(DataSourceRequest dataSourceRequest, string? cultureCode = null);
    }
}
