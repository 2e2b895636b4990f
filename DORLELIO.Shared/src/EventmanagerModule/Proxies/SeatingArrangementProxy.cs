/*
 * Fetches seating arrangements by posting a data source request envelope to
 * eventmanager/seatingarrangements. The view data envelope from the API client is returned with no
 * handling of its own.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.SeatingArrangements;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.EventmanagerModule.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Proxies;

public class SeatingArrangementProxy : DORLELIOProxyBase<SeatingArrangementDTO>, ISeatingArrangementProxy
{
  private readonly ILogger<SeatingArrangementProxy> logger;
  private readonly IPMSApiClient client;

  public override string Controller { get; set; } = "eventmanager/seatingarrangements";

  public SeatingArrangementProxy(IPMSApiClient client, ILogger<SeatingArrangementProxy> logger) : base(client)
  {
    this.client = client;
    this.logger = logger;
  }

  public async Task<ViewDataEnvelopeDTO<SeatingArrangementDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null)
  {
    // The client receives the route, the nameof-based action segment, the reference flag and the
    // culture code in that order, exactly as the caller gave them.
    var result = await client.PostAsync<ViewDataEnvelopeDTO<SeatingArrangementDTO>>(request, Controller, loadReference, nameof(GetOnDemandAsync), cultureCode);
    return result;
  }
}
