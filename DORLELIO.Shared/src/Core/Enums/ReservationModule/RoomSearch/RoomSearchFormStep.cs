/*
 * The two steps of the room search form: search, then address.
 */
namespace DORLELIO.Shared.Core.Enums.ReservationModule.RoomSearch
{
    public enum RoomSearchFormStep
    {
        RoomSearch = 0,

        AddressForm = 1
    }
}
