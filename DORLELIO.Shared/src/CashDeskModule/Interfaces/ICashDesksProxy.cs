/*
 * Cash desk data exchange outside the entity proxy pattern: two reads keyed by a cash desk setting
 * id return inhouse and guest data, and two processing calls take the same request type for
 * receipts and Z reports.
 */
using DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;
using DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk;
using CashDeskInhouseDataResponseDTO = DORLELIO.Shared.Core.Shared.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk.CashDeskInhouseDataResponseDTO;

namespace DORLELIO.Shared.CashDeskModule.Interfaces;

public interface ICashDesksProxy
{
    public Task<CashDeskInhouseDataResponseDTO> GetInhouseDataAsync(Guid cashDeskSettingId);

    public Task<CashDeskInhouseDataDTO> GetGuestDataAsync(Guid cashDeskSettingId);

    public Task ProcessCashDeskReceiptDataAsync(CashDeskDataProcessingRequestDTO request);

    public Task ProcessCashDeskZReportDataAsync(CashDeskDataProcessingRequestDTO request);
}
