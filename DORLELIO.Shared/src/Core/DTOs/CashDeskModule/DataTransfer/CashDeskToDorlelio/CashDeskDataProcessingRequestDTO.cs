/*
 * Request carrying raw cash desk record lines grouped by hotel Id; Data may be null.
 */
namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

public class CashDeskDataProcessingRequestDTO
{
    public CashDeskDataProcessingRequestDTO()
    {
    }

    public Dictionary<Guid, List<string>>? Data { get; set; } //HotelId/Data
}
