/*
 * Contract for fetching the current dispenser status asynchronously, wrapped in a DORLELIOResult
 * instead of returned directly.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using Galbelix.Utilities.Dispenser.Shared.Enums;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface ILocalCarrierDispenserStatusProxy
    {
        Task<DORLELIOResult<DispenserNotificationEvent>> GetCurrentDispenserStatusAsync();
    }
}
