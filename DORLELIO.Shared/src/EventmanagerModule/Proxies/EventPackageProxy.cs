/*
 * Fetches event packages by posting a data source request to the eventmanager/eventpackages route
 * and returning the client's envelope of results.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.EventmanagerModule.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Proxies;

public class EventPackageProxy : DORLELIOProxyBase<EventPackageDTO>, IEventPackageProxy
{
  private readonly ILogger<EventPackageProxy> logger;
  private readonly IPMSApiClient client;

  public override string Controller { get; set; } = "eventmanager/eventpackages";

  public EventPackageProxy(IPMSApiClient client, ILogger<EventPackageProxy> logger) : base(client)
  {
    this.client = client;
    this.logger = logger;
  }

  public async Task<ViewDataEnvelopeDTO<EventPackageDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null)
  {
    // The request envelope, loadReference and cultureCode are forwarded unchanged, defaulting to
    // false and null when the caller omits them. The action segment comes from nameof, so the
    // method name is part of the route.
    var result = await client.PostAsync<ViewDataEnvelopeDTO<EventPackageDTO>>(request, Controller, loadReference, nameof(GetOnDemandAsync), cultureCode);
    return result;
  }
}
