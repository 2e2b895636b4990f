/*
 * Bundles guest records and invoice records into one payload; both sequences stay null unless
 * assigned.
 */
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk
{
    public class CashDeskInhouseDataDTO
    {
        public IEnumerable<CashDeskGuestDataDTO> CashDeskGuestData { get; set; }
        public IEnumerable<CashDeskInvoiceDataDTO> CashDeskInvoiceData { get; set; }
    }
}
