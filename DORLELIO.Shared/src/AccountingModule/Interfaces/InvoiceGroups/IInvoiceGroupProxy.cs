/*
 * Invoice group contract: the generic entity operations plus a SaveAsync that posts a group and
 * returns the server's copy.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.InvoiceGroups;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.InvoiceGroups {
    public interface IInvoiceGroupProxy : IEntityProxy<InvoiceGroupDTO> {
        public Task<InvoiceGroupDTO> SaveAsync(InvoiceGroupDTO entityDTO, string? cultureCode = null);
    }
}
