/*
 * Entity proxy for dispatch options, plus one read of the options for a given page identifier.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.DispatchSettings;

public interface IDispatchOptionProxy : IEntityProxy<DispatchOptionDTO>
{
    public Task<List<DispatchOptionDTO>> GetForPageAsync(string pageIdentifier);
}
