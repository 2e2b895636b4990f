using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ChildLevels
{
    /// <summary>
    /// Client-side read contract for child levels; it has no price list parameter.
    /// </summary>
    public interface IClientChildLevelProxy
    {
        /// <summary>
        /// Gets the <see cref="CildLevel"/>s for a <see cref="Pricing.PriceList"/>.
        /// </summary>
        /// <param name="skip">Used for paging</param>
        /// <param name="take">Used for paging</param>
        /// <param name="loadReferences">If references of entity should be returned.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="PricingSystem.CildLevel"/>s</returns>

        public Task<List<ChildLevelDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null);
    }
}
