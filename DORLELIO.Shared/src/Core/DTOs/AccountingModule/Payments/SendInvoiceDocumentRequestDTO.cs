/*
 * Positional request for sending an invoice document: ContactId must be passed but may be null,
 * and ToEmail and MailTemplate can be left out.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;
using System;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments
{
    public record SendInvoiceDocumentRequestDTO(
              Guid InvoiceId,
              Guid? ContactId,
              string ToEmail = null,
              CorrespondenceTemplateDTO MailTemplate = null);
}
