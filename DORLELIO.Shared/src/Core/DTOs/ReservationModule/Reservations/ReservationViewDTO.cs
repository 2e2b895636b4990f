/*
 * Extends the reservation DTO with display names and per-room views, and decides whether the
 * reservation may be deleted and which cancellation reasons to show.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Enums.MasterDataModule.SourceCodes;
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
public class ReservationViewDTO : ReservationDTO
{
    public string? OrdererFirstName { get; set; }
    public string? OrdererLastName { get; set; }
    public string? OrdererCompany { get; set; }
    public string? ArrivalDates { get; set; }
    public string? DepartureDates { get; set; }
    public string? RoomNumbers { get; set; }
    public string? RoomCategories { get; set; }

    public string? MainGuestFirstName { get; set; }
    public string? MainGuestLastName { get; set; }
    public string? MainGuestCompany { get; set; }

    public string? MarketCodeName { get; set; }
    public string? SourceCodeName { get; set; }
    public SourceCodeType SourceCodeType { get; set; }

    public string? GuestNames { get; set; }
    public int PaymentAmounts { get; set; }
    public List<ReservationRoomViewDTO>? ReservationRoomViews { get; set; }

    /// <summary>
    /// Checks run in order: any payment amount blocks deletion before rooms are looked at, then
    /// every room must allow a move to Deleted.
    /// </summary>
    public DORLELIOResult CanDeleteReservationViewDTO()
    {
        //If there exist payment amounts, we can't delete

        if (PaymentAmounts > 0)
        {
            return ReservationModuleErrors.ReservationCannotBeDeletedBecauseOfExistingPaymentAmounts.ToDORLELIOResult();
        }


        // A null room list counts as empty, so with no payments deletion succeeds.
        foreach (var reservationRoom in ReservationRoomViews ?? Enumerable.Empty<ReservationRoomViewDTO>())
        {
            var deleteAllowed = StatusTransitionIsAllowed(reservationRoom, ReservationRoomStatus.Deleted);

            // Item1 is the allowed flag; the first room that fails stops the loop, and its status
            // description goes into the error.
            if (!deleteAllowed.Item1)
                return ReservationModuleErrors.DeletionNotAllowedFromThisState.ToDORLELIOResult(reservationRoom.ReservationRoomStatus.GetDescription());
        }

        return DORLELIOResult.Success();
    }

    public string CancellationReasonString
    {
        get
        {
            var seperator = ", ";
            var reasons = ReservationRoomViews?.Where(x => x.ReservationRoomStatus == ReservationRoomStatus.Cancelled).Select(x => x.CancellationReason ?? "") ?? Enumerable.Empty<string>();

            var joined = string.Join(seperator, reasons);
            // Only cancelled rooms count, and a null reason joins as empty: one cancelled room
            // without a reason gives "-", while two give ", ".
            return string.IsNullOrEmpty(joined) ? "-" : joined;
        }
    }
}
