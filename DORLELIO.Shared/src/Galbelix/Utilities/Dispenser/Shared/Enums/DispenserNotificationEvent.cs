/*
 * Conditions a card dispenser can report, each with German display text in its Description
 * attribute. Each member is a distinct bit, so several conditions combine into one value; for
 * example RecyclingBoxFull | CardHopperEmpty is 0x0012.
 */
using System;
using System.ComponentModel;

namespace Galbelix.Utilities.Dispenser.Shared.Enums;

[Flags]
public enum DispenserNotificationEvent
{
    [Description("Keine")]
    None = 0x0000,
    [Description("Recyclingbox fehlt")]
    RecyclingBoxMissing = 0x0001,
    [Description("Recyclingbox voll")]
    RecyclingBoxFull = 0x0002,
    [Description("Kartenstapel voll")]
    CardHopperFull = 0x0004,
    [Description("Kartenstapel fast voll")]
    CardHopperPreFull = 0x0008,
    [Description("Kartenstapel leer")]
    CardHopperEmpty = 0x0010,
    [Description("Kartenstapel fast leer")]
    CardHopperPreEmpty = 0x0020,
    [Description("Ausgabefehler")]
    ErrorOfIssuingCard = 0x0040,
    [Description("Fehler beim Recyclen der Karte")]
    ErrorOfRecyclingCard = 0x0080,
    [Description("COM-Port nicht initialisiert")]
    DispenserNotInitialized = 0x0100
}
