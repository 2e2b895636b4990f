/*
 * Names an invoice template and marks whether it is the default.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.InvoiceTemplates;

public class InvoiceTemplateDTO : EntityDTO
{
    public string Name { get; set; }
    public bool IsDefault { get; set; }
}
