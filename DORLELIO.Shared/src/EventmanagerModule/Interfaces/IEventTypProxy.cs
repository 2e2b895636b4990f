/*
 * Entity proxy for event types, extended with one on-demand read.
 */
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventTypes;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Interfaces;

public interface IEventTypProxy : IEntityProxy<EventTypDTO>
{
    /// <summary>
    /// Reads the types the request envelope describes and answers them in a view-data envelope;
    /// loadReference and cultureCode are optional.
    /// </summary>
    public Task<ViewDataEnvelopeDTO<EventTypDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null);
}
