/*
 * Extends the shared entity proxy for rate adjustments with a lookup by article id.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RateAdjustments;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.RateAdjustments
{
    public interface IRateAdjustmentProxy : IEntityProxy<RateAdjustmentDTO>
    {
        Task<List<RateAdjustmentDTO>> GetForArticleAsync(Guid articleId, string? cultureCode = null);
    }
}
