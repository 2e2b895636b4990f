/*
 * Proxy contract for templates, adding nothing to the entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Shareds;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Shareds;

public interface ITemplateProxy : IEntityProxy<TemplateDTO>
{
}
