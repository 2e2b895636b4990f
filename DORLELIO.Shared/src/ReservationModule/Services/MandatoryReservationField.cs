/*
 * Reservation fields that can be required, each with German display text in its Description
 * attribute.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.ReservationModule.Services;
public enum MandatoryReservationField
{
    [Description("Marketcode")]
    MarketCode,

    [Description("Sourcecode")]
    SourceCode,

    [Description("Besteller")]
    Orderer,

    [Description("Zimmerzuweisung")]
    Room
}
