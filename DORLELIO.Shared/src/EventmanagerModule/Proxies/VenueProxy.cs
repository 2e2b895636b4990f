/*
 * Fetches venues by posting a data source request envelope to eventmanager/venues and returning
 * the API client's typed envelope unchanged.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.EventmanagerModule.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Proxies;

public class VenueProxy : DORLELIOProxyBase<VenueDTO>, IVenueProxy
{
  private readonly ILogger<VenueProxy> logger;
  private readonly IPMSApiClient client;

  /// <summary>
  /// The setter is public, so reassigning the route redirects later GetOnDemandAsync calls on this
  /// instance.
  /// </summary>
  public override string Controller { get; set; } = "eventmanager/venues";

  public VenueProxy(IPMSApiClient client, ILogger<VenueProxy> logger) : base(client)
  {
    this.client = client;
    this.logger = logger;
  }

  public async Task<ViewDataEnvelopeDTO<VenueDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null)
  {
    // When the caller passes no flag or culture, the defaults false and null are forwarded.
    var result = await client.PostAsync<ViewDataEnvelopeDTO<VenueDTO>>(request, Controller, loadReference, nameof(GetOnDemandAsync), cultureCode);
    return result;
  }
}
