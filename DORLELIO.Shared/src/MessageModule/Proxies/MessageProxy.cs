/*
 * Sends messages and fetches a day's dashboard messages through the "Message/Message" controller.
 * It wraps the injected API client directly rather than using the generic proxy base.
 */
using DORLELIO.Shared.Core.DTOs.MessageModule;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MessageModule.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MessageModule.Proxies
{
    public class MessageProxy : IMessageProxy
    {
        private readonly IPMSApiClient client;
        /// <summary>
        /// Because this is private, outside code cannot change it, unlike the public Controller
        /// properties on the other proxies.
        /// </summary>
        private string controller { get; set; } = "Message/Message";

        public MessageProxy(IPMSApiClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// The result comes back wrapped in DORLELIOResult, so callers check its outcome rather than
        /// rely on an exception.
        /// </summary>
        public async Task<DORLELIOResult<SendMessageResponseDTO>> SendMessageAsync(SendMessageRequestDTO request)
        {
            return await client.PostAsync<DORLELIOResult<SendMessageResponseDTO>>(request, controller, "SendMessage");
        }

        public async Task<List<MessageDTO>> GetMessagesForDateForDashboardAsync(DateOnly date)
        {
            // The date is written as a four-digit year, two-digit month and two-digit day joined
            // by hyphens, after "GetMessages/".
            return await client.GetAsync<MessageDTO>(controller, $"GetMessages/{date.ToString("yyyy-MM-dd")}");
        }
    }
}
