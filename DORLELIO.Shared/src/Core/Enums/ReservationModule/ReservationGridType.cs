/*
 * Selects which reservation list a grid shows. The lists run from all reservations through
 * arriving, in-house and departing guests to completed, ticker, waiting list, cancelled, no-show
 * and offer lists, with explicit values 0 to 10.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReservationModule;

public enum ReservationGridType
{
    /// <summary>
    /// Default and Reservations share the description "Alle Reservierungen", so only their values
    /// tell them apart.
    /// </summary>
    [Description("Alle Reservierungen")]
    Default = 0,

    [Description("Alle Reservierungen")]
    Reservations = 1,

    [Description("Anreisende Gäste")]
    ArrivingGuests = 2,

    [Description("Gäste im Haus")]
    InHouseGuests = 3,

    [Description("Abreisende Gäste")]
    DepartingGuests = 4,

    [Description("Abgeschlossene Reservierungen")]
    CompletedReservations = 5,

    [Description("Reservierungssticker")]
    ReservationsTicker = 6,

    [Description("Warteliste")]
    WaitingList = 7,

    [Description("Stornierte Resevierungen")]
    CanceledReservations = 8,

    [Description("No Shows")]
    NoShowReservations = 9,

    [Description("Angebote")]
    OfferReservations = 10
}
