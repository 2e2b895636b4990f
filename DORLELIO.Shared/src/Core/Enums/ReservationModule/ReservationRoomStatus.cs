/*
 * Lists the states of a reservation room with German labels and three attributes, read through
 * ReservationRoomStatusExtensions: whether the room blocks availability, whether it can be
 * planned, and whether the state is final. Values are spaced in hundreds, with 401 and 501 as
 * sub-states beside 400 and 500.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ReservationModule;

public enum ReservationRoomStatus
{
    [Description("Ohne Status")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(false)]
    None = 0,

    [Description("Angebot")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(false)]
    Offer = 100,

    /// <summary>
    /// Option already blocks availability and is plannable, unlike Offer and Waiting_List, which do
    /// neither.
    /// </summary>
    [Description("Optional")]
    [ReducesAvailability(true)]
    [IsPlannable(true)]
    [IsFinalState(false)]
    Option = 200,

    [Description("Warteliste")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(false)]
    Waiting_List = 300,

    [Description("Gebucht (unvollständig)")]
    [ReducesAvailability(true)]
    [IsPlannable(true)]
    [IsFinalState(false)]
    Booked = 400,

    [Description("Gebucht")]
    [ReducesAvailability(true)]
    [IsPlannable(true)]
    [IsFinalState(false)]
    BookedComplete = 401,

    [Description("Eingecheckt")]
    [ReducesAvailability(true)]
    [IsPlannable(true)]
    [IsFinalState(false)]
    Checked_In = 500,

    [Description("Zimmerwechsel")]
    [ReducesAvailability(true)]
    [IsPlannable(true)]
    [IsFinalState(false)]
    RoomChange = 501,

    /// <summary>
    /// Checked_Out is the one final state that stays plannable, and it no longer blocks
    /// availability.
    /// </summary>
    [Description("Ausgecheckt")]
    [ReducesAvailability(false)]
    [IsPlannable(true)]
    [IsFinalState(true)]
    Checked_Out = 600,

    [Description("No Show")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(true)]
    NoShow = 800,

    [Description("Storniert")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(true)]
    Cancelled = 1000,

    [Description("Gelöscht")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(true)]
    Deleted = 1100,
}
