/*
 * Reads and writes the accounting number stored per contact through the shared API client under
 * the DATEV/DatevPersonAccountingNumbers route. It also queries a yes/no result for a contact and
 * accounting number pair.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.DATEVModule.AccountingNumbers;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DATEVModule.Interfaces;

namespace DORLELIO.Shared.DATEVModule.Proxies;
internal class DatevPersonAccountingNumbersProxy : DORLELIOProxyBase<PersonAccountingNumberDTO>, IDatevPersonAccountingNumbersProxy
{
  private readonly IPMSApiClient apiClient;
  private readonly ILogger<DatevAccountingNumbersProxy> logger;

  public DatevPersonAccountingNumbersProxy(IPMSApiClient apiClient, ILogger<DatevAccountingNumbersProxy> logger) : base(apiClient)
  {
    this.apiClient = apiClient;
    this.logger = logger;
  }

  #region Properties
  public override string Controller { get; set; } = "DATEV/DatevPersonAccountingNumbers";
  #endregion

  #region Interface Members
  public async Task<PersonAccountingNumberDTO> SaveAsync(PersonAccountingNumberDTO personAccountingNumberDTO)
  {
    // The action segment comes from nameof, so renaming this method also changes the route it
    // posts to.
    var result = await apiClient.PostAsync<PersonAccountingNumberDTO>(personAccountingNumberDTO, Controller, nameof(SaveAsync));
    return result;
  }
  public async Task<PersonAccountingNumberDTO> GetByContactIdAsync(Guid contactId)
  {
    var result = await apiClient.GetByIdAsync<PersonAccountingNumberDTO>(contactId, Controller, nameof(GetByContactIdAsync));
    return result;
  }

  public async Task<bool> CheckExistenceAsync(Guid contactId, string accountingNumber)
  {
    // Both values are placed in the path while the id argument stays null. The Guid is written in
    // its default hyphenated form and the number as passed.
    var result = await apiClient.GetByIdAsync<bool>(null, Controller, $"CheckExistenceAsync/{contactId}/{accountingNumber}");
    return result;
  }
  #endregion
}
