/*
 * Lock-system error codes 5001 to 5009 with German messages. They cover missing settings or
 * providers, an offline-only provider, rooms without a mapping, unknown encoders, and key cards
 * that are unreadable or belong to no booking.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.KeyModule
{
    public enum KeyModuleErrors
    {
        [Description("Es konnten keine Schließanlageneinstellungen gefunden werden")]
        KeyProviderSettingsNotFound = 5001,
        /// <summary>
        /// The message holds a {0} placeholder for the identifier, which composite formatting must
        /// fill before display.
        /// </summary>
        [Description("Es konnten keine Schließanlagenfunktion für den Identifier {0} gefunden werden")]
        NoKeyProviderForThisIdentifierFound = 5002,
        [Description("Keine Schließanlage in den Einstellugen hinterlegt")]
        NoKeyProviderDefinedInSettings=5003,
        /// <summary>
        /// By its message, the configured lock system has to be addressed offline.
        /// </summary>
        [Description("Konfigurierte Schließanlage muss offline angesprochen werden.")]
        ConfiguredKeyServiceIsForOfflineUsage=5004,
        [Description("Hinterlegen Sie zunächst ein Zimmer, bevor Sie mit der Kartenkodierung fortfahren.")]
        MissingRoom = 5005,
        [Description("Für das angegebene Zimmer konnte kein Mapping zur Schließanlagen gefunden werden.")]
        MissingMappingToKeyProviderRoom = 5006,
        [Description("Kein Encoder für diese Id gefunden.")]
        NoEncoderForThisIdFound = 5007,
        [Description("Keine zugehörige Buchung gefunden.")]
        NoReservationRoomForThisKeyFound = 5008,
        [Description("Key-Card konnte nicht gelesen werden.")]
        NoKeyCardfound = 5009
    }
}
