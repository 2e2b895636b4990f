/*
 * Extends the shared entity proxy for overbooking assignments with a lookup between two bounds.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Overbooking
{
    public interface IOverbookingAssignmentsProxy : IEntityProxy<OverbookingAssignmentDTO>
    {
        /// <summary>
        /// The bounds are long values, not dates.
        /// </summary>
        Task<List<OverbookingAssignmentDTO>> GetInRangeAsync(long from, long until);
    }
}
