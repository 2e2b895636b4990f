/*
 * Lists the moments at which an item can be booked automatically for a reservation, grouped by
 * trigger: reservation creation, check-in, check-out, a day of the stay, billing,
 * registration-form creation or manual, each with a German Description label.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule;

public enum ReservationMomentType
{
    /// <summary>
    /// No values are set, so members number from 0 in declaration order; inserting or reordering
    /// shifts the integer of every later member.
    /// </summary>
    [Description("Direkt nach Anlage")]
    DirectlyAfterReservationCreation,
    [Description("Minuten nach Anlage")]
    MinutesAfterReservationCreation,
    [Description("Stunden nach Anlage")]
    HoursAfterReservationCreation,
    [Description("Tage nach Anlage")]
    DaysAfterReservationCreation,

    [Description("Am Check-in Tag")]
    OnCheckinDay,
    [Description("Zur Check-in Zeit")]
    AtCheckinTime,
    [Description("Mit Check-in")]
    AtCheckin,
    /// <summary>
    /// The Minutes, Hours and Days variants name only a unit; no count is part of the value.
    /// </summary>
    [Description("Minuten vor Check-in Zeit")]
    MinutesBeforeCheckin,
    [Description("Stunden vor Check-in Zeit")]
    HoursBeforeCheckin,
    [Description("Tage vor Check-in Zeit")]
    DaysBeforeCheckin,

    [Description("Am Check-out Tag")]
    OnCheckoutDay,
    [Description("Zur Check-out Zeit")]
    AtCheckoutTime,
    [Description("Mit Check-out")]
    AtCheckout,
    [Description("Minuten vor Check-out Zeit")]
    MinutesBeforeCheckout,
    [Description("Stunden vor Check-out Zeit")]
    HoursBeforeCheckout,
    [Description("Tage vor Check-out Zeit")]
    DaysBeforeCheckout,

    /// <summary>
    /// The X of the label is not part of the enum value.
    /// </summary>
    [Description("Am X-ten vollen Aufenthaltstag")]
    OnXDayOfStaying,

    [Description("Direkt nach Rechnungsstellung")]
    DirectlyAfterBilling,
    [Description("Minuten nach Rechnungsstellung")]
    MinutesAfterBilling,
    [Description("Stunden nach Rechnungsstellung")]
    HoursAfterBilling,
    [Description("Tage nach Rechnungsstellung")]
    DaysAfterBilling,

    [Description("nach erfolgreicher Meldescheinerstellung")]
    DirectlyAfterRegistrationFormCreation,

    [Description("Manuell")]
    Manually
}
