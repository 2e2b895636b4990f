/*
 * Calls the cash desk endpoints of the PMS API: two methods fetch inhouse or guest data for a cash
 * desk setting, and two submit receipt or Z report data for processing. Every method posts through
 * the injected API client to an action under the fixed controller path, with the setting id placed
 * in the route where one is needed.
 */
using DORLELIO.Shared.CashDeskModule.Interfaces;
using DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;
using DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces;
using CashDeskInhouseDataResponseDTO = DORLELIO.Shared.Core.Shared.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk.CashDeskInhouseDataResponseDTO;

namespace DORLELIO.Shared.CashDeskModule.Proxies;
public class CashDesksProxy(IPMSApiClient apiClient) : ICashDesksProxy
{
    private readonly IPMSApiClient apiClient = apiClient;
    private string controller { get; set; } = "cashdesk/CashDesks";

    public async Task<CashDeskInhouseDataResponseDTO> GetInhouseDataAsync([FromRoute] Guid cashDeskSettingId)
    {
        // Posts with a null body, so the setting id travels only in the route segment.
        var response = await apiClient.PostAsync<CashDeskInhouseDataResponseDTO>(null, controller, $"GetInhouseData/{cashDeskSettingId}");
        return response;
    }

    public async Task<CashDeskInhouseDataDTO> GetGuestDataAsync(Guid cashDeskSettingId)
    {
        var response = await apiClient.PostAsync<CashDeskInhouseDataDTO>(null, controller, $"GetGuestData/{cashDeskSettingId}");
        return response;
    }
    public async Task ProcessCashDeskReceiptDataAsync(CashDeskDataProcessingRequestDTO request)
    {
        var response = await apiClient.PostAsync<CashDeskDataProcessingResultDTO>(request, controller, "ProcessCashDeskReceiptData");
    }

    /// <summary>
    /// Same shape as receipt processing, differing only in the action name.
    /// </summary>
    public async Task ProcessCashDeskZReportDataAsync(CashDeskDataProcessingRequestDTO request)
    {
        var response = await apiClient.PostAsync<CashDeskDataProcessingResultDTO>(request, controller, "ProcessCashDeskZReportData");
    }
}
