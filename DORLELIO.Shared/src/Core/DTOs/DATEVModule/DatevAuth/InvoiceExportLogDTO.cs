/*
 * Records one invoice export: its date range, time stamp, reference, export type, progress step,
 * status code, file URL and error text. The entry batch and customer/vendor payloads are left out
 * of JSON serialization. Their getters create an empty instance on first read, so reading them
 * never yields null.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF.CustomersVendors;
using DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF.EntryBatch;
using DORLELIO.Shared.Core.Enums.DATEVModule;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Text.Json.Serialization;
using DORLELIO.WebAPI.DATEVModule.Shared.Enums;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.DatevAuth;

public class InvoiceExportLogDTO : EntityDTO, IId
{
    public Guid InvoiceId { get; set; }
    public DateOnly StartDate { get; set; }
    public DateOnly EndDate { get; set; }
    public DateTime ExportTimeStamp { get; set; }
    public Guid ReferenceId { get; set; }
    public DatevExportType ExportType { get; set; }

    public DatevEntryBatchProgressStep ProgressStep { get; set; }
    public DatevFileExportStatusEnum StatusCode { get; set; }

    public string Extf_FileUrl { get; set; }
    public string ErrorMessages { get; set; }

    private EntryBatchDTO data;
    [JsonIgnore]
    public EntryBatchDTO Data
    {
        get
        {
            // Assigning the new instance back to the field makes later reads return that same
            // object, so changes made through the getter are kept. After setting null, the next
            // read creates a fresh empty batch.
            return data = data ?? new EntryBatchDTO();
        }
        set
        {
            data = value;
        }
    }


    private CustomersVendorsDTO dataCustomersVendors;
    [JsonIgnore]
    public CustomersVendorsDTO DataCustomersVendors
    {
        get
        {
            // Works like Data: the first read stores a new empty instance, and later reads return
            // that same instance.
            return dataCustomersVendors = dataCustomersVendors ?? new CustomersVendorsDTO();
        }
        set
        {
            dataCustomersVendors = value;
        }
    }
}
