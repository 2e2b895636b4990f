using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Services;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class SessionDataTests
{
    [Fact]
    public void Session_caches_settings_hands_out_copies_and_notices_reservation_changes()
    {
        var session = new SessionDataService();
        var setting = new ReservationSettingsDTO { Id = Guid.NewGuid(), Identifier = "CheckInTime", Value = "16:00" };
        session.SetReservationSettings(new() { setting });

        session.GetReservationSetting(setting.Id).Value = "edited";
        session.SetReservationSetting(new ReservationSettingsDTO { Id = setting.Id, Identifier = "CheckInTime", Value = "15:00" });

        Assert.Equal("15:00", Assert.Single(session.GetReservationSettings()).Value);
        session.RemoveReservationSetting(setting.Id);
        Assert.Null(session.GetReservationSetting(setting.Id));

        var reservation = new ReservationDTO { Id = Guid.NewGuid() };
        Assert.True(session.ReservationHasChanges(reservation));
        session.SetPreSavedReservation(reservation);
        Assert.False(session.ReservationHasChanges(reservation));
        reservation.ReservationRooms = new() { new() };
        Assert.True(session.ReservationHasChanges(reservation));
    }
}
