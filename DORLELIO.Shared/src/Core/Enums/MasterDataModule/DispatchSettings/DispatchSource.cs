/*
 * Object a dispatch originates from, valued 0, 10 and 20.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;

public enum DispatchSource
{
    Reservation = 0,
    ReservationRoom = 10,
    Invoice = 20,

}
