/*
 * Proxy contract for salutations, adding nothing to the generic entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Salutations;

public interface ISalutationProxy : IEntityProxy<SalutationDTO>
{
}
