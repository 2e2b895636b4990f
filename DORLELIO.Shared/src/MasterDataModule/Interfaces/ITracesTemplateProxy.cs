/*
 * Proxy contract for TracesTemplateDTO, adding nothing to the entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces;

public interface ITracesTemplateProxy : IEntityProxy<TracesTemplateDTO>
{
}
