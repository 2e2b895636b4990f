using DORLELIO.Shared.Core.DTOs.MessageModule;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.MessageModule.Interfaces
{
    /// <summary>
    /// Sends messages and reads the important ones for the dashboard.
    /// </summary>
    public interface IMessageProxy
    {
        /// <summary>
        /// Failures come back inside the DORLELIOResult, so the caller must check it.
        /// </summary>
        Task<DORLELIOResult<SendMessageResponseDTO>> SendMessageAsync(SendMessageRequestDTO request);

        /// <returns>Messages that are flagged as <b>important</b>, in descendant date order.</returns>
        Task<List<MessageDTO>> GetMessagesForDateForDashboardAsync(DateOnly date);
    }
}
