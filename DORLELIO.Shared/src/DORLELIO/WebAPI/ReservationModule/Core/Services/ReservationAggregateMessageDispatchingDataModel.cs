/*
 * Collects reservation-level data for message dispatching: document settings, source and market
 * codes, status, correspondence data, identifiers, booking date and hotel. A nested model per room
 * adds a balance, the room status, correspondence data and planned and actual stay times.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.WebAPI.ReservationModule.Shared.Models;

namespace DORLELIO.WebAPI.ReservationModule.Core.Services;

public class ReservationAggregateMessageDispatchingDataModel
{
	public IEnumerable<DocumentSettingDTO> DocumentSettings { get; set; }

	public Guid? SourceCodeId { get; set; }

	public Guid? MarketCodeId { get; set; }
	public ReservationStatus ReservationStatus { get; set; }
	public CorrespondenceDataModel Correspondence { get; set; }

	public Guid ReservationId { get; set; }

	public Guid ReferenceId { get; set; }

	public DateTime BookingDate { get; set; }

	public Guid? HotelId { get; set; }

	/// <summary>
	/// Holds the per-room data; each room model has its own correspondence data and reference
	/// identifier alongside the reservation-level ones.
	/// </summary>
	public IEnumerable<ReservationAggregateRoomMessageDispatchingDataModel> ReservationAggregateRoomMessageDispatchingDataModels { get; set; }
}

public class ReservationAggregateRoomMessageDispatchingDataModel
{
	public DORLELIOResult<decimal> Balance { get; set; }

	public ReservationRoomStatus ReservationRoomStatus { get; set; }

	public CorrespondenceDataModel Correspondence { get; set; }

	public Guid ReferenceId { get; set; }

	public DateTime PlannedArrival { get; set; }
	public DateTime PlannedDeparture { get; set; }

	/// <summary>
	/// These are nullable, unlike the planned times, so a room can lack actual check-in or
	/// check-out times.
	/// </summary>
	public DateTime? ActualCheckin { get; set; }
	public DateTime? ActualCheckout { get; set; }
}
