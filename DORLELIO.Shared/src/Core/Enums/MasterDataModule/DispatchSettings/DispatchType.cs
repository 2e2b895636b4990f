/*
 * Dispatch triggers, each tagged with a German label, the DispatchSource it draws from and the
 * DispatchEvaluationContext it is evaluated in.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum DispatchType
{
    /// <summary>
    /// Booking is the only type sourced from Reservation and the only one evaluated once per
    /// reference group; all others are evaluated once per reference.
    /// </summary>
    [Description("Reservierungsanlage")]
    [DispatchTypeSource(DispatchSource.Reservation)]
    [Evaluates(DispatchEvaluationContext.OncePerReferenceGroup)]
    Booking = 20,

    /// <summary>
    /// Arrival, Stay and Departure share the ReservationRoom source.
    /// </summary>
    [Description("Anreise")]
    [DispatchTypeSource(DispatchSource.ReservationRoom)]
    [Evaluates(DispatchEvaluationContext.OncePerReference)]
    Arrival = 30,

    [Description("Aufenthalt")]
    [DispatchTypeSource(DispatchSource.ReservationRoom)]
    [Evaluates(DispatchEvaluationContext.OncePerReference)]
    Stay = 40,

    [Description("Abreise")]
    [DispatchTypeSource(DispatchSource.ReservationRoom)]
    [Evaluates(DispatchEvaluationContext.OncePerReference)]
    Departure = 50,

    /// <summary>
    /// Invoice alone uses the Invoice source.
    /// </summary>
    [Description("Rechnung")]
    [DispatchTypeSource(DispatchSource.Invoice)]
    [Evaluates(DispatchEvaluationContext.OncePerReference)]
    Invoice = 60
}
