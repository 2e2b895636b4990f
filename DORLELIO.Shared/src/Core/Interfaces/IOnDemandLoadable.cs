/*
 * Contract for loading TDTO records on demand from a data-source request, returned inside a
 * ViewDataEnvelopeDTO.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface IOnDemandLoadable<TDTO>
    {
        Task<ViewDataEnvelopeDTO<TDTO>> GetOnDemandAsync(DataSourceRequestEnvelope request, bool loadReferences = false, string cultureCode = null);
    }
}
