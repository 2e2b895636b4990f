/*
 * Lifecycle states of a reservation, each with a German display label in a Description attribute.
 * The numbers come in bands: new states at 9 to 12, checked in at 21, checked out at 31, closed at
 * 41, archived and deleted at 51 and 52.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ReservationModule
{
    public enum ReservationStatus
    {
         [Description("Neu, nicht blockierend")]
        CreatedNonBlocking = 9,
        
        [Description("Neu, blockierend")]
        CreatedBlocking = 10,
        
        [Description("Neu")]
        New = 11,
        
        [Description("Neu, Buchungsgarantie nicht erfüllt")]
        NewUnsatisfiedBookingGuarantee = 12,
        
        [Description("Eingecheckt")]
        Active = 21,

        [Description("Ausgecheckt")]
        Deactive = 31,

        [Description("Geschlossen")]
        Close = 41,

        [Description("Archiviert")]
        Archive = 51,
        
        [Description("Gelöscht")]
        Deleted = 52
    }
}
