using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Services;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationDTO : EntityDTO
{
    public int ReservationNumber { get; set; }
    public Guid? MarketCodeId { get; set; }
    public Guid? SourceCodeId { get; set; }
    public ContactDTO Orderer { get; set; }
    public decimal TotalPrice { get; set; }
    public List<ReservationRoomDTO> ReservationRooms { get; set; } = new();
    public List<InvoiceDTO> Invoices { get; set; } = new();
    public Guid? CreditCardForAutomaticChargesId { get; set; }
    public bool AutomaticallyChargeCreditcard { get; set; }
    
    /// <summary>
    /// The rooms that are neither cancelled nor deleted.
    /// </summary>
    public List<ReservationRoomDTO> ActiveReservationRooms => ReservationRooms?.Where(x => x.ReservationRoomStatus != ReservationRoomStatus.Cancelled && x.ReservationRoomStatus != ReservationRoomStatus.Deleted).ToList() ?? new List<ReservationRoomDTO>();
    
    /// <summary>
    /// True when an invoice that is no longer editable and not cancelled holds items of the room.
    /// </summary>
    public bool ReservationRoomHasBilledInvoices(Guid reservationRoomId)
    {
        return Invoices?.Any(x => !x.IsEditable && x.Status != InvoiceStatus.Cancelled && (x.InvoiceItems?.Any(i => i.ReservationRoomId == reservationRoomId) ?? false)) ?? false;
    }

    /// <summary>
    /// Whether the room may move to the destination status, with the reasons when not: the state
    /// machine over the transitions of every room status, built for this reservation.
    /// </summary>
    public (bool, string) StatusTransitionIsAllowed(ReservationRoomDTO reservationRoom, ReservationRoomStatus destinationStatus)
    {
        var transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();
        transitions.AddRange(StateTransitionsOffer.Transitions(this));
        transitions.AddRange(StateTransitionsOption.Transitions(this));
        transitions.AddRange(StateTransitionsWaitingList.Transitions(this));
        transitions.AddRange(StateTransitionsBooked.Transitions(this));
        transitions.AddRange(StateTransitionsBookedComplete.Transitions(this));
        transitions.AddRange(StateTransitionsCheckedIn.Transitions(this));
        transitions.AddRange(StateTransitionsRoomChange.Transitions(this));
        transitions.AddRange(StateTransitionsCheckedOut.Transitions(this));
        return new StateMachine<ReservationRoomStatus, ReservationRoomDTO>(transitions).StatusTransitionIsAllowed(reservationRoom, destinationStatus);
    }
}
