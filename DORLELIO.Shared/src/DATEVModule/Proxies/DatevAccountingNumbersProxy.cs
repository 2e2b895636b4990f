/*
 * Gives client-side access to accounting number settings. Each method hands its arguments to the
 * shared API client together with the route in Controller, and returns the client's result
 * unchanged without catching or logging failures.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.DATEVModule.AccountingNumbers;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DATEVModule.Interfaces;

namespace DORLELIO.Shared.DATEVModule.Proxies;
internal class DatevAccountingNumbersProxy: DORLELIOProxyBase<AccountingNumberSettingDTO>, IDatevAccountingNumbersProxy
{
  private readonly IPMSApiClient apiClient;
  private readonly ILogger<DatevAccountingNumbersProxy> logger;
  public DatevAccountingNumbersProxy(IPMSApiClient apiClient, ILogger<DatevAccountingNumbersProxy> logger): base(apiClient)
  {
    this.apiClient = apiClient;
    this.logger = logger;
  }

  #region Properties
  /// <summary>
  /// Every method below uses this route. Because it has a setter, assigning it redirects later
  /// calls made through this instance.
  /// </summary>
  public override string Controller { get; set; } = "DATEV/DatevAccountingNumbers";
  #endregion

  #region Interface Members
  public async Task<AccountingNumberSettingDTO> PostAsync(AccountingNumberSettingDTO accountingNumberSetting)
  {
    var result = await apiClient.PostAsync<AccountingNumberSettingDTO>(accountingNumberSetting, Controller);
    return result;
  }

  public async Task<List<AccountingNumberSettingDTO>> GetAsync()
  {
    // Only the route is passed, so the whole list is requested with no filter or paging arguments.
    var result = await apiClient.GetAsync<AccountingNumberSettingDTO>(Controller);
    return result;
  }
  public async Task<AccountingNumberSettingDTO> GetByIdAsync(Guid entityId)
  {
    var result = await apiClient.GetByIdAsync<AccountingNumberSettingDTO>(entityId, Controller);
    return result;
  }
  #endregion
}
