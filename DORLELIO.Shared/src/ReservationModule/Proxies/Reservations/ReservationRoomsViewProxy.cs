/*
 * Queries the reservation room view endpoint for room lists by date range, plannability, status,
 * status with a date or arrival date, expiring options, cancellation, and arriving, leaving or
 * in-house guests. The date and status methods encode their filters into the route and call
 * GetForAsync. The three guest-movement methods call GetAsync with skip, take and loadReferences,
 * so the server can page and expand the results.
 */
namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations
{
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
    using DORLELIO.Shared.Core.Enums.ReservationModule;
    using DORLELIO.Shared.Core.Models.Bases;
    using DORLELIO.Shared.Core.Shared.Interfaces;

    public class ReservationRoomsViewProxy : DORLELIOProxyBase<ReservationRoomViewDTO>, IReservationRoomsViewProxy
    {
        /// <summary>
        /// This is the same client the base class receives, kept here for the extra queries below.
        /// </summary>
        readonly IPMSApiClient client;

        public override string Controller { get; set; } = "reservation/ReservationRoomsView";

        public ReservationRoomsViewProxy(IPMSApiClient client) : base(client)
        {
            this.client = client;
        }

        public async Task<List<ReservationRoomViewDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string? cultureCode = null)
        {
            // The route segment is range/start/end with both dates in year-month-day form. The
            // plannable variant below prefixes the same segment with plannable/.
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"range/{start:yyyy-MM-dd}/{end:yyyy-MM-dd}", cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetPlannableForDateRangeAsync(DateOnly start, DateOnly end, string? cultureCode = null)
        {
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"plannable/range/{start:yyyy-MM-dd}/{end:yyyy-MM-dd}", cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetBookedReservationRooms(bool loadUnassignedRooms = false, string? cultureCode = null)
        {
            // The action segment comes from nameof, and the bool is written as True or False in
            // the query string. For example, the default argument yields
            // GetBookedReservationRooms?loadUnassignedRooms=False.
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"{nameof(GetBookedReservationRooms)}?loadUnassignedRooms={loadUnassignedRooms}", cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetReservationRoomsWithStatus(ReservationRoomStatus status, string? cultureCode = null)
        {
            // Interpolating the enum writes its member name into the route, or its number if the
            // value has no named member. Renaming a ReservationRoomStatus member therefore changes
            // the URL this and the next two methods request.
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"{nameof(GetReservationRoomsWithStatus)}/{status}", cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetReservationRoomsWithStatusByDate(ReservationRoomStatus status, DateOnly date, string? cultureCode = null)
        {
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"{nameof(GetReservationRoomsWithStatusByDate)}/{status}/{date:yyyy-MM-dd}", cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetReservationRoomsWithStatusByArrivalDate(ReservationRoomStatus status, DateOnly date, string? cultureCode = null)
        {
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"{nameof(GetReservationRoomsWithStatusByArrivalDate)}/{status}/{date:yyyy-MM-dd}", cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetReservationExpiringOptionsAsync(DateOnly date)
        {
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"GetReservationExpiringOptionsAsync/{date:yyyy-MM-dd}");
        }

        public async Task<List<ReservationRoomViewDTO>> GetCancelledReservationsAsync(DateOnly? from = null, bool loadUnassignedRooms = false)
        {
            // When from is null the format hole renders as an empty string, so the path becomes
            // Cancelled/?loadUnassignedRooms=False with no date. GetAllCancelledReservations below
            // builds Cancelled? without the slash.
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"Cancelled/{from:yyyy-MM-dd}?loadUnassignedRooms={loadUnassignedRooms}");
        }

        public async Task<List<ReservationRoomViewDTO>> GetAllCancelledReservations(bool loadUnassignedRooms = false)
        {
            return await client.GetForAsync<ReservationRoomViewDTO>(this.Controller, $"Cancelled?loadUnassignedRooms={loadUnassignedRooms}");
        }

        public async Task<List<ReservationRoomViewDTO>> GetForArrivingGuests(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            // This and the next two methods pass their arguments positionally. The order skip,
            // take, loadReferences, cultureCode must match GetAsync's parameter order, and null
            // skip and take are forwarded unchanged.
            return await client.GetAsync<ReservationRoomViewDTO>(this.Controller, "GetForArrivingGuests", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetForLeavingGuests(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationRoomViewDTO>(this.Controller, "GetForLeavingGuests", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetForGuestsInHouse(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationRoomViewDTO>(this.Controller, "GetForGuestsInHouse", skip, take, loadReferences, cultureCode);
        }
    }
}
