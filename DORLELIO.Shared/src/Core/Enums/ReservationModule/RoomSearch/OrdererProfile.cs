/*
 * Whether the orderer books for others (0) or is also the guest (1), each with a German label.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ReservationModule.RoomSearch
{
    public enum OrdererProfile
    {
        [Description("Besteller für Andere")]
        Orderes_For_Others = 0,
        [Description("Besteller ist Gast")]
        Is_Also_Guest = 1
    }
}
