/*
 * Reads reservation views from the reservation API in preset slices: non-temporary, arriving,
 * leaving, in-house, completed, waiting-list, no-show and offer reservations. It also serves a
 * Telerik grid query and the room views of one reservation. The preset slices share one shape, a
 * fixed action name with optional skip, take, loadReferences and culture code passed to GetAsync.
 * The grid query posts a DataSourceRequest and receives an envelope, and the room lookup goes
 * through GetByIdAsync.
 */
namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations
{
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
    using DORLELIO.Shared.Core.DTOs.Shared;
    using DORLELIO.Shared.Core.Models.Bases;
    using DORLELIO.Shared.Core.Shared.Interfaces;
    using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;
    using Telerik.DataSource;

    public class ReservationsViewProxy : DORLELIOProxyBase<ReservationViewDTO>, IReservationsViewProxy
    {
        readonly IPMSApiClient client;

        public override string Controller { get; set; } = "reservation/ReservationsView";

        public ReservationsViewProxy(IPMSApiClient client) : base(client)
        {
            this.client = client;
        }

        public async Task<List<ReservationViewDTO>> GetAllNoneTempAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            // The action names in these slice methods are fixed string literals, not nameof, so
            // renaming a method leaves its route unchanged. GetForWaitingListAsync is the only one
            // whose route keeps the Async suffix.
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetAllNoneTemp", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationViewDTO>> GetForArrivingGuests(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetForArrivingGuests", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationViewDTO>> GetForLeavingGuests(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetForLeavingGuests", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationViewDTO>> GetForGuestsInHouse(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetForGuestsInHouse", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationViewDTO>> GetForCompletedReservations(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetForCompletedReservations", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationViewDTO>> GetForWaitingListAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetForWaitingListAsync", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationViewDTO>> GetNoShowReservations(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetNoShowReservations", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<ReservationViewDTO>> GetOfferReservations(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            return await client.GetAsync<ReservationViewDTO>(this.Controller, $"GetOfferReservations", skip, take, loadReferences, cultureCode);
        }

        public async Task<ViewDataEnvelopeDTO<ReservationViewDTO>> GetByDataSourceRequest(DataSourceRequest dataSourceRequest, string? cultureCode = null)
        {
            // The Telerik DataSourceRequest carries the grid's paging, sorting, filtering and
            // grouping state and is sent as the POST body. The response is typed as
            // ViewDataEnvelopeDTO rather than as a plain list.
            return await client.PostAsync<ViewDataEnvelopeDTO<ReservationViewDTO>>(dataSourceRequest, this.Controller, "GetByDataSourceRequest", cultureCode);
        }

        public async Task<List<ReservationRoomViewDTO>> GetReservationRoomViewsAsync(Guid reservationId, bool loadReferences = false, string? cultureCode = null)
        {
            // The reservation id goes in as the id argument and the action name comes from nameof.
            // The result is a list of ReservationRoomViewDTO, even though this proxy's base is
            // typed on ReservationViewDTO.
            return await client.GetByIdAsync<List<ReservationRoomViewDTO>>(reservationId, this.Controller, nameof(GetReservationRoomViewsAsync), loadReferences, cultureCode);
        }
    }
}
