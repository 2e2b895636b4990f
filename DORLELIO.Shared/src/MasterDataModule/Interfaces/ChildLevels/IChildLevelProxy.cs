using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ChildLevels
{
    /// <summary>
    /// Interface for the ChildLevelProxy
    /// </summary>
    public interface IChildLevelProxy : IEntityProxy<ChildLevelDTO>
    {
        /// <summary>
        /// Gets the <see cref="CildLevel"/>s for a <see cref="Pricing.PriceList"/>.
        /// </summary>
        /// <param name="priceListId">The <see cref="Pricing.PriceList"/>'s id.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="PricingSystem.CildLevel"/>s</returns>
        public Task<List<ChildLevelDTO>> GetForPriceListAsync(Guid priceListId, string cultureCode = null);

        /// <summary>
        /// Updates a <see cref="CildLevel"/>s for a <see cref="Pricing.PriceList"/>.
        /// </summary>
        /// <param name="priceListId">The <see cref="Pricing.PriceList"/>'s id.</param>
        /// <param name="childLevels">The <see cref="PricingSystem.CildLevel"/>'s id.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The Task with no result.</returns>
        public Task PostForPriceListAsync(Guid priceListId, IEnumerable<Guid> childLevels, string cultureCode = null);
    }
}
