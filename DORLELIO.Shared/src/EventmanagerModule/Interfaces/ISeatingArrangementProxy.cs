/*
 * Entity proxy for seating arrangements, extended with one on-demand read.
 */
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.SeatingArrangements;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Interfaces;

public interface ISeatingArrangementProxy : IEntityProxy<SeatingArrangementDTO>
{
    /// <summary>
    /// Reads the arrangements the request envelope describes and answers them in a view-data
    /// envelope; loadReference and cultureCode are optional.
    /// </summary>
    public Task<ViewDataEnvelopeDTO<SeatingArrangementDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null);
}
