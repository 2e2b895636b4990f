/*
 * Lifecycle states of an event venue booking, with spaced values from 0 to 1100 and three
 * attributes per state: whether it reduces availability, whether it is plannable and whether it is
 * final.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.EventmanagerModule;

public enum EventVenueStatus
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
    /// Only Option through InProgress (200–500) reduce availability.
    /// </summary>
    [Description("Optional")]
    [ReducesAvailability(true)]
    [IsPlannable(true)]
    [IsFinalState(false)]
    Option = 200,

    /// <summary>
    /// Booked (400) and BookedComplete (401) are adjacent, so no state fits between them.
    /// </summary>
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

    [Description("In Durchführung")]
    [ReducesAvailability(true)]
    [IsPlannable(true)]
    [IsFinalState(false)]
    InProgress = 500,

    /// <summary>
    /// Finished is the only final state that stays plannable, and it no longer reduces
    /// availability.
    /// </summary>
    [Description("Beendet")]
    [ReducesAvailability(false)]
    [IsPlannable(true)]
    [IsFinalState(true)]
    Finished = 600,

    /// <summary>
    /// Cancelled and Deleted are final and neither plannable nor availability-reducing.
    /// </summary>
    [Description("Storniert")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(true)]
    Cancelled = 1000,

    [Description("Gelöscht")]
    [ReducesAvailability(false)]
    [IsPlannable(false)]
    [IsFinalState(true)]
    Deleted = 1100
}
