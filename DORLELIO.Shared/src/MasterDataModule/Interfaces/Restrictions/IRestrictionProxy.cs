using DORLELIO.Shared.Core.DTOs.MasterDataModule.Restrictions;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Restrictions
{
    /// <summary>
    /// Proxy for restrictions, adding a localized save and a date-range lookup.
    /// </summary>
    public interface IRestrictionProxy : IEntityProxy<RestrictionDTO>
    {

        /// <summary>
        /// Saves the restriction object defined by <paramref name="entity"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="entity"/> is absent in the updated representation,
        /// the corresponding property of the stored restriction will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<RestrictionDTO> SaveAsync(RestrictionDTO entity, string? cultureCode = null);
        
        /// <summary>
        /// Despite the Exists name, it returns the matching restrictions; a null sourceCodeId
        /// leaves the source unspecified.
        /// </summary>
        Task<List<RestrictionDTO>> ExistsRestrictionsForDateRange(DateTime startDate, DateTime endDate, Guid categoryId, Guid? sourceCodeId);
    }
}
