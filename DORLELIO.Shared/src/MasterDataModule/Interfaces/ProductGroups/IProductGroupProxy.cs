using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ProductGroups
{
    /// <summary>
    /// Proxy for product groups, adding a localized save whose partial-translation rules are
    /// described on SaveAsync.
    /// </summary>
    public interface IProductGroupProxy : IEntityProxy<ProductGroupDTO>
    {
        /// <summary>
        /// Saves the product group object defined by <paramref name="entityDTO"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="entityDTO"/> is absent in the updated representation,
        /// the corresponding property of the stored product group will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<ProductGroupDTO> SaveAsync(ProductGroupDTO entityDTO, string? cultureCode = null);
    }
}
