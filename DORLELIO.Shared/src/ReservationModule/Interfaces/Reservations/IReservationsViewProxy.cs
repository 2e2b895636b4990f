/*
 * Read contract for reservation view DTOs on top of IEntityProxy. It adds lists filtered by guest
 * situation (arriving, leaving, in house, completed, waiting list, no-show, offer), a grid query
 * and a lookup of one reservation's rooms. The list methods share the same parameters: optional
 * skip and take, a loadReferences switch and a culture code.
 */
using Telerik.DataSource;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations;
public interface IReservationsViewProxy : IEntityProxy<ReservationViewDTO>
{
    /// <summary>
    /// skip and take default to null, so a caller that omits them asks for no explicit paging
    /// window.
    /// </summary>
    Task<List<ReservationViewDTO>> GetAllNoneTempAsync(
      int? skip = default,
      int? take = default,
      bool loadReferences = false,
      string cultureCode = default);

    /// <summary>
    /// Same parameter set as GetAllNoneTempAsync, but the culture code is declared nullable here.
    /// </summary>
    Task<List<ReservationViewDTO>> GetForArrivingGuests(
        int? skip = default,
        int? take = default,
        bool loadReferences = false,
        string? cultureCode = default);

    Task<List<ReservationViewDTO>> GetForLeavingGuests(
        int? skip = default,
        int? take = default,
        bool loadReferences = false,
        string? cultureCode = default);

    Task<List<ReservationViewDTO>> GetForGuestsInHouse(
        int? skip = default,
        int? take = default,
        bool loadReferences = false,
        string? cultureCode = default);

    Task<List<ReservationViewDTO>> GetForCompletedReservations(
        int? skip = default,
        int? take = default,
        bool loadReferences = false,
        string? cultureCode = default);

    Task<List<ReservationViewDTO>> GetForWaitingListAsync(
       int? skip = default,
       int? take = default,
       bool loadReferences = false,
       string cultureCode = default);

    Task<List<ReservationViewDTO>> GetNoShowReservations(
       int? skip = default,
       int? take = default,
       bool loadReferences = false,
       string? cultureCode = default);

    Task<List<ReservationViewDTO>> GetOfferReservations(
      int? skip = default,
      int? take = default,
      bool loadReferences = false,
      string? cultureCode = default);

    /// <summary>
    /// The Telerik DataSourceRequest carries the grid's paging, sorting and filtering, and the
    /// result is a ViewDataEnvelopeDTO instead of a plain list.
    /// </summary>
    Task<ViewDataEnvelopeDTO<ReservationViewDTO>> GetByDataSourceRequest(DataSourceRequest dataSourceRequest, string cultureCode = default);

    /// <summary>
    /// Loads the room views of a single reservation, identified by its id.
    /// </summary>
    Task<List<ReservationRoomViewDTO>> GetReservationRoomViewsAsync(Guid reservationId, bool loadReferences = false, string cultureCode = default);

}
