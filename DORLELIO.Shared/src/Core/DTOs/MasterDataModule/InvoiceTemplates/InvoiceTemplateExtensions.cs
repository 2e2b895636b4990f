/*
 * Picks one invoice template from a sequence, preferring a default one.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.InvoiceTemplates
{

    public static class InvoiceTemplateExtensions
    {
        public static InvoiceTemplateDTO GetPriorisedInvoiceTemplate(this IEnumerable<InvoiceTemplateDTO> invoiceTemplates)
        {
            if (invoiceTemplates == null) return null;
            // false sorts before true, so descending order puts defaults first. The sort is
            // stable, so among several defaults the earliest wins. An empty sequence gives null.
            return invoiceTemplates.OrderByDescending(x => x.IsDefault).FirstOrDefault();
        }
    }
}
