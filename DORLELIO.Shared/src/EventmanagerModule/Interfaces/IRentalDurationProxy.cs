/*
 * Entity proxy for rental durations, extended with one on-demand read.
 */
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.RentalDurations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Interfaces;

public interface IRentalDurationProxy : IEntityProxy<RentalDurationDTO>
{
    /// <summary>
    /// Reads the durations the request envelope describes and answers them in a view-data envelope;
    /// loadReference and cultureCode are optional.
    /// </summary>
    public Task<ViewDataEnvelopeDTO<RentalDurationDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null);
}
