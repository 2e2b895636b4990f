using System;
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.WebAPI.DATEVModule.Shared.Enums;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule;

/// <summary>
/// A stored bulk export run with its progress, result and per-set sent markers.
/// </summary>
public class BulkExportLogDTO : BulkExportDTO, IId
{
    /// <summary>
    /// Only needed for function DATEV Export Bulk in the frontend.
    /// Required to conform with baseclass - formatted as DATEV date
    /// </summary>
    [Required] public DateTime? FromDateTime
    {
        // DateOnly.MinValue stands for an unset date and is shown as null; any other date maps to
        // midnight of that day.
        get => FromDate == DateOnly.MinValue 
            ? null 
            : FromDate.ToDateTime(TimeOnly.MinValue);
        // Null writes back DateOnly.MinValue, so an unset value round-trips; [Required] then
        // rejects it.
        set => FromDate = value == null 
            ? DateOnly.MinValue 
            : DateTimeHelper.ToDateOnly(value.Value);
    }
    /// <summary>
    /// Only needed for function DATEV Export Bulk in the frontend.
    /// Required to conform with baseclass - formatted as DATEV date
    /// </summary>
    [Required]
    public DateTime? UntilDateTime
    {
        get => UntilDate == DateOnly.MinValue
            ? null
            : UntilDate.ToDateTime(TimeOnly.MinValue);
        set => UntilDate = value == null
            ? DateOnly.MinValue
            : DateTimeHelper.ToDateOnly(value.Value);
    }

    public bool Checked { get; set; }
    /// <summary>
    /// Mark which data sets this run has already transferred.
    /// </summary>
    public bool AllreadySentInvoices { get; set; }
    public bool AllreadySentInvoiceDocuments { get; set; }
    public bool AllreadySentCashJournal { get; set; }
    public bool AllreadySentCashJournalDocuments { get; set; }
    public bool AllreadySentCustomerVendors { get; set; }
    public bool? WarningAccepted { get; set; }

    /// <summary>
    /// Initiated is always set; Started and Completed stay null until those steps happen.
    /// </summary>
    public DateTime Initiated { get; set; }
    public Guid InitiatedBy { get; set; }
    public DateTime? Started { get; set; }
    public DateTime? Completed { get; set; }
    public DatevFileExportStatusEnum StatusCode { get; set; }
    public string ErrorMessages { get; set; }
}
