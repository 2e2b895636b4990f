/*
 * Asks the API to generate event price list rates from a request and returns them wrapped in a
 * result object. Unlike the other event manager proxies, it has no base class and keeps its route
 * in a private field.
 */
using DORLELIO.Shared.EventmanagerModule.Interfaces;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists.Requests;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.EventmanagerModule.Proxies;
public class EventPricelistGeneratorProxy : IEventPricelistGeneratorProxy
{
  private IPMSApiClient client;
  private string controller = "eventmanager/EventPriceListGenerator";

  public EventPricelistGeneratorProxy(IPMSApiClient client)
  {
    this.client = client;
  }

  public async Task<DORLELIOResult<List<EventPricelistRateDTO>>> GeneratePricelistRatesAsync(GenerateEPLRatesRequest request, CancellationToken cancellationToken)
  {
    // The token is passed by name to skip the client's other optional parameters.
    var result = await client.PostAsync<DORLELIOResult<List<EventPricelistRateDTO>>>(request, controller, nameof(GeneratePricelistRatesAsync), cancellationToken: cancellationToken);
    return result;
  }
}
