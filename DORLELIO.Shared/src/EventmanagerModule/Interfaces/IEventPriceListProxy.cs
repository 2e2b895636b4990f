/*
 * Entity proxy for event price lists, extended with one on-demand read.
 */
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Interfaces;

public interface IEventPriceListProxy : IEntityProxy<EventPricelistDTO>
{
    /// <summary>
    /// Reads the price lists the request envelope describes and answers them in a view-data
    /// envelope; loadReference and cultureCode are optional.
    /// </summary>
    public Task<ViewDataEnvelopeDTO<EventPricelistDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null);
}
