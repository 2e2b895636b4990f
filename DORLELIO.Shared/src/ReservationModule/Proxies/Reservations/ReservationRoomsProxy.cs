/*
 * Loads the reservation rooms for a date range from the reservation API under the ReservationRooms
 * controller.
 */
namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations
{
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
    using DORLELIO.Shared.Core.Models.Bases;
    using DORLELIO.Shared.Core.Shared.Interfaces;
    using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

    public class ReservationRoomsProxy : DORLELIOProxyBase<ReservationRoomDTO>, IReservationRoomsProxy
    {
        private readonly IPMSApiClient apiClient;

        public override string Controller { get; set; } = "reservation/ReservationRooms";

        public ReservationRoomsProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        public async Task<List<ReservationRoomDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string? cultureCode = null)
        {
            // Both dates are formatted year-month-day and placed after the literal prefix
            // GetForDateRangeAsync/range/. Start and end are sent as given, with no check that
            // start comes before end.
            string latest = $"GetForDateRangeAsync/range/{start:yyyy-MM-dd}/{end:yyyy-MM-dd}";

            return await apiClient.GetAsync<ReservationRoomDTO>(
                this.Controller, latest, cultureCode: cultureCode);
        }
    }
}
