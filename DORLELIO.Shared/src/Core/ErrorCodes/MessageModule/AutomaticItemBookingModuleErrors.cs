/*
 * Single code 9001: a booking rule cannot be deleted once items have already been booked under it.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.MessageModule
{
    public enum AutomaticItemBookingModuleErrors
    {
        [Description("Aufbuchungs-Regel kann nicht gelöscht werden, da bereits Artikel aufgebucht wurden.")]
        CannotBeDeletedBecauseThereAreAlreadyBookedItems = 9001
    }
}
