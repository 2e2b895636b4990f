/*
 * Checks the data carried by the reservation setting identifiers (name, category, defaults, rank)
 * and reads defaults back through the settings helper. It also tests that the settings unit
 * refuses a reservation with an unassigned room unless a setting allows it.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Modules.ReservationSettings.Interfaces;
using DORLELIO.Shared.MasterDataModule.Helpers;
using DORLELIO.Tests.Support;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ReservationSettingsTests
{
    // The hotel's settings as first created: one per identifier with its category and defaults.
    private static readonly List<ReservationSettingsDTO> Defaults = Enum.GetValues<ReservationSettingIdentifier>().Select(id => new ReservationSettingsDTO
    {
        Identifier = id.ToString(), Category = id.GetReservationSettingCategory().ToString(),
        BoolValue = id.GetDefaultBoolValue(), Value = id.GetDefaultStringValue(),
    }).ToList();

    /// <summary>
    /// Returns null for an identifier with no entry. The 999 case shows the helper's bool read
    /// treats that as false.
    /// </summary>
    private static ReservationSettingsDTO Setting(ReservationSettingIdentifier id) => Defaults.SingleOrDefault(s => s.Identifier == id.ToString());

    [Fact]
    public void Default_settings_read_back_through_the_helper()
    {
        Assert.Equal("16:00", ReservationSettingsHelper.GetValue(Setting(ReservationSettingIdentifier.CheckInTime)));
        Assert.Equal("14", ReservationSettingsHelper.GetValue(Setting(ReservationSettingIdentifier.OptionDuration)));
        Assert.True(ReservationSettingsHelper.GetBoolValue(Setting(ReservationSettingIdentifier.OrdererAsGuest)));
        Assert.Equal(nameof(ReservationSettingCategory.MandatoryField), Setting(ReservationSettingIdentifier.RoomNumber).Category);
        Assert.False(ReservationSettingsHelper.GetBoolValue(Setting((ReservationSettingIdentifier)999)));
        // Only four identifiers have a positive rank, and in enum order they come out as 1 to 4.
        Assert.Equal(new[] { 1, 2, 3, 4 }, Enum.GetValues<ReservationSettingIdentifier>().Select(id => id.GetRank()).Where(r => r > 0));
    }

    [Theory]
    [InlineData(ReservationSettingIdentifier.ShowBookedRate, "Zeige Rate an", "", false)]
    [InlineData(ReservationSettingIdentifier.NoShowColor, "No Show", "f2f5f7", false)]
    public void Identifiers_carry_name_and_defaults(ReservationSettingIdentifier id, string name, string value, bool flag)
    {
        Assert.Equal((name, value, flag), (id.GetName(), id.GetDefaultStringValue(), id.GetDefaultBoolValue()));
    }

    [Theory]
    [InlineData(false, null, true)]
    [InlineData(false, true, false)]
    [InlineData(false, false, true)]
    [InlineData(true, null, false)]
    public void A_room_without_assignment_needs_the_setting_that_allows_it(bool assigned, bool? allowWithoutRoom, bool refused)
    {
        var reservation = new ReservationDTO { ReservationRooms = new() { new() { RoomId = Guid.NewGuid() }, new() { RoomId = assigned ? Guid.NewGuid() : null } } };
        // Copied so the added entry does not change the shared Defaults for other cases.
        var settings = new List<ReservationSettingsDTO>(Defaults);
        // The added entry has a category and a flag but no identifier, so the unit finds it by
        // category. True allows the reservation, while false or no entry refuses it.
        if (allowWithoutRoom != null) settings.Add(new() { Category = "ReservationWithoutRoom", BoolValue = allowWithoutRoom.Value });

        var errors = SharedServices.Get<IReservationSettingsUnit>().Validate(reservation, settings);

        // The first room always has a RoomId and the second only when assigned. The single message
        // is expected only for an unassigned room without permission.
        Assert.Equal(refused ? new[] { "Es dürfen keine Reservierungen ohne Zimmer angelegt werden." } : Array.Empty<string>(), errors);
    }
}
