/*
 * Carries what is needed to send an invoice message for a reservation: the document settings, the
 * source and market code ids, the recipient contact, and the stored invoice file's name, URL and
 * storage name.
 */
using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.Shared;
using System;
using System.Collections.Generic;

namespace DORLELIO.WebAPI.ReservationModule.Shared.Models
{
    public class ReservationInvoiceMessageDispatchingDataModel
    {
        public IEnumerable<DocumentSettingDTO> DocumentSettings { get; set; }
        public Guid? SourceCodeId { set; get; }
        public Guid? MarketCodeId { set; get; }
        public ReservationMessageDispatchingContact? InvoiceContact { get; set; }
        public Guid ReservationId { get; set; }
        public Guid InvoiceId { get; set; }
        /// <summary>
        /// Non-nullable ids read as Guid.Empty when unset, while ReferenceGroupId, HotelId and the
        /// code ids can stay null.
        /// </summary>
        public Guid ReferenceId { get; set; }
        public Guid? ReferenceGroupId { get; set; }
        public string InvoiceFileName { get; set; }
        public string InvoiceFileUrl { get; set; }
        public string InvoiceFileStorageName { get; set; }
        public Guid? HotelId { get; set; }
    }
}
