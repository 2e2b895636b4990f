/*
 * Proxy contract for correspondence template placeholders, adding nothing to the generic entity
 * proxy operations.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.CorrespondenceTemplates;

public interface ICorrespondencePlaceholderProxy : IEntityProxy<CorrespondencePlaceholderDTO>
{
}
