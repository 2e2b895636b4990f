/*
 * Administration error codes 6001 to 6003 with German messages. The message of 6001 holds a {0}
 * placeholder, which composite formatting must fill before display.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.AdministrationModule
{
    public enum AdministrationModuleErrors
    {
        [Description("Registrierungscode nicht valide: {0}")]
        RegistrationCodeNotValid = 6001,
        [Description("Einstellungen für Kiosk konnten nicht gefunden werden.")]
        SettingsForKioskNotFound = 6002,
        [Description("Administrations-Rolle nicht gefunden.")] 
        AdministratorUserGroupNotFound = 6003
    }
}
