/*
 * Entity proxy for venues, extended with one on-demand read.
 */
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Interfaces;

public interface IVenueProxy : IEntityProxy<VenueDTO>
{
    /// <summary>
    /// Reads the venues the request envelope describes and answers them in a view-data envelope;
    /// loadReference and cultureCode are optional.
    /// </summary>
    public Task<ViewDataEnvelopeDTO<VenueDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null);
}
