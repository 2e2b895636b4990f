/*
 * Carries the settings for one bulk DATEV export: an inclusive date range plus one flag for each
 * data set to include (invoices, cash journal, their documents, customers/vendors).
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule;

public class BulkExportDTO : EntityDTO, IId
{
    /// <summary>
    /// From including
    /// </summary>
    public DateOnly FromDate { get; set; }
    /// <summary>
    /// Until including
    /// </summary>
    public DateOnly UntilDate { get; set; }
    public bool ExportInvoices { get; set; }
    public bool ExportInvoiceDocuments { get; set; }
    public bool ExportCashJournal { get; set; }
    public bool ExportCashJournalDocuments { get; set; }
    public bool ExportCustomerVendors { get; set; }
}
