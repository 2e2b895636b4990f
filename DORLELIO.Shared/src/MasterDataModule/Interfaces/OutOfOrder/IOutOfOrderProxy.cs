/*
 * Extends the shared entity proxy for out-of-order entries with a save that returns the DTO.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.OutOfOrder;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.OutOfOrder
{
    public interface IOutOfOrderProxy : IEntityProxy<OutOfOrderDTO>
    {
        Task<OutOfOrderDTO> SaveAsync(OutOfOrderDTO entityDTO, string? cultureCode = null);
    }
}
