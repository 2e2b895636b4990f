/*
 * Lists reservation room contacts whose birthday matches a given date, through the shared API
 * client under the ReservationRoomContacts controller.
 */
namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations
{
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
    using DORLELIO.Shared.Core.Models.Bases;
    using DORLELIO.Shared.Core.Shared.Interfaces;
    using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

    public class ReservationRoomContactsProxy : DORLELIOProxyBase<ReservationRoomContactDTO>, IReservationRoomContactsProxy
    {
        private readonly IPMSApiClient apiClient;

        public override string Controller { get; set; } = "reservation/ReservationRoomContacts";        

        public ReservationRoomContactsProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        /// <summary>
        /// The task is returned without async or await. An exception thrown synchronously by
        /// GetForAsync therefore surfaces at this call, not when the caller awaits the task.
        /// </summary>
        public Task<List<ReservationRoomContactDTO>> GetBirthdaysByDateAsync(DateOnly date)
        {
            return apiClient.GetForAsync<ReservationRoomContactDTO>(this.Controller, $"GetBirthdaysByDate/{date:yyyy-MM-dd}");
        }
    }
}
