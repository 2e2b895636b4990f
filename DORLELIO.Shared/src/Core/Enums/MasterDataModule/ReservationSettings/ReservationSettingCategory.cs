/*
 * Groups reservation settings; None is 0, followed by six categories in declaration order.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
public enum ReservationSettingCategory
{
    None,
    CheckInOut,
    ReservationOtherSettings,
    MandatoryField,
    ReservationRoomStatusColor,
    ReservationSchedule,
    ReservationDefaultSettings
}
