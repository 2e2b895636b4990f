/*
 * Point in the booking flow at which a reservation gets blocked, or never. The values are spaced
 * at 10, 15 and 20, so a new point can sit between existing ones without renumbering.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReservationModule;

public enum ReservationBlockingPoint
{
    [Description("Nicht blockieren")]
    NoneBlocking = 0,

    [Description("Beginn des Buchungsvorganges")]
    StartOfBooking = 10,

    [Description("Hinzufügen zur Zwischenablage")]
    AddToClipboard = 15,

    [Description("Beim Aufrufen der Checkout-Seite (ReservierungsDetailPage)")]
    Checkout = 20
}
