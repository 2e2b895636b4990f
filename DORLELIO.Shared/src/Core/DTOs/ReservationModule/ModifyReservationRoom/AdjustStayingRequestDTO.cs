namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Changes one reservation room's stay. RoomCategoryId must always be sent, even when unchanged,
/// while RoomId may be null. From and To are DateOnly, so they carry no time of day. The two flags
/// only affect invoice items when the stay runs past the final departure date or is cut short
/// before it; otherwise the daily prices follow the new dates.
/// </summary>
public record AdjustStayingRequestDTO(
	/// <summary>
	/// The Id of the reservation room to adjust its length of stay.
	/// </summary>
	Guid ReservationRoomId,

	/// <summary>
	/// The Id of the adjustable room category. When adjusted, the user should choose the 
	/// new room category, starting from that date. The reservation room will be split 
	/// so the remainging room will have the new room category, and become the changed reservation room.
	/// <para>When not adjusted, it will be the same room category of the current reservation room.</para>
	/// </summary>
	Guid RoomCategoryId,

	/// <summary>
	/// The Id of the adjustable room. When adjusted, the user should choose the 
	/// new room, starting from that date. The reservation room will be split 
	/// so the remainging room will have the new room, and become the changed reservation room.
	/// <para>When not adjusted, it will be the same room of the current reservation room.</para>
	/// </summary>
	Guid? RoomId,

	/// <summary>
	/// The new start date time of the staying.
	/// The progress of the daily prices is shifted to be aligned with the start date time of the staying.
	/// <para>When shortening off the start date of the staying (by setting it by the new staying date), 
	/// the daily prices are removed from the invoice in case of semi/fit daily progressing reservations</para>
	/// </summary>
	DateOnly From,

	/// <summary>
	/// The new end date time of the staying.
	/// The progress of the daily prices is truncated or extended to be aligned with the end date time of the staying.
	/// <para>When shortening off the new end date of the staying (by setting it by the new staying date), 
	/// the daily prices are removed from the invoice in case of semi/fit daily progressing reservations unless the user set the <see cref="KeepInvoiceItemsOnShortening"/></para>
	/// </summary>
	DateOnly To,

	/// <summary>
	/// If the reservation is semi/fit and the staying dates are extended after the final departure date of the staying the new dates will be applied with no effect on the current invoice items. the daily prices of the new staying dates will be the same as final day of the original staying.
	/// </summary>
	bool ExtendStayingWithSameDailyPrice,

	/// <summary>
	/// If the reservation is semi/fit and the staying dates are shortened before the final departure date of the staying the invoice items for the removed dates will be kept with the charges unchanged. Only accessible by admins.
	/// </summary>
	bool KeepInvoiceItemsOnShortening
	);
