/*
 * Read access to out-of-order view DTOs, adding a lookup bounded by a start and end date.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.OutOfOrder;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.OutOfOrder
{
    public interface IOutOfOrderViewProxy : IEntityProxy<OutOfOrderViewDTO>
    {
        /// <summary>
        /// Bounds are DateOnly values, so the range carries no time of day.
        /// </summary>
        Task<List<OutOfOrderViewDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string? cultureCode = null);
    }
}
