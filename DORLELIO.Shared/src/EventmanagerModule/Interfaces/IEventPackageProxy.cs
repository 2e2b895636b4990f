/*
 * Entity proxy for event packages, extended with one on-demand read.
 */
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.EventmanagerModule.Interfaces;

public interface IEventPackageProxy : IEntityProxy<EventPackageDTO>
{
    /// <summary>
    /// Reads the packages the request envelope describes and answers them in a view-data envelope;
    /// loadReference and cultureCode are optional.
    /// </summary>
    public Task<ViewDataEnvelopeDTO<EventPackageDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReference = false, string? cultureCode = null);
}
