/*
 * Tests the reservation validator with every mandatory-field setting switched on. The summary
 * folds all missing data into one sentence, while Validate reports each missing item separately.
 * The room-assignment check depends on the room's status, or on the room passed in.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.ReservationModule.Extensions;
using DORLELIO.Shared.ReservationModule.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ReservationValidatorTests
{
    private readonly IReservationValidator validator = new ServiceCollection().AddReservationProxies().BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<IReservationValidator>();

    // The mandatory-field settings of a hotel that requires all of them.
    private static readonly List<ReservationSettingsDTO> AllMandatory = Enum.GetValues<ReservationSettingIdentifier>()
        .Where(id => id.GetReservationSettingCategory() == ReservationSettingCategory.MandatoryField)
        .Select(id => new ReservationSettingsDTO { Category = nameof(ReservationSettingCategory.MandatoryField), Identifier = id.ToString(), BoolValue = true }).ToList();

    /// <summary>
    /// The second room is always cancelled. The cases expect it never to add an error of its own.
    /// </summary>
    private static ReservationDTO Reservation(ReservationRoomStatus roomStatus) => new()
    {
        ReservationRooms = new() { new() { Id = Guid.NewGuid(), ReservationRoomStatus = roomStatus }, new() { ReservationRoomStatus = ReservationRoomStatus.Cancelled } },
    };

    [Fact]
    public void A_reservation_lacking_mandatory_data_names_all_of_it()
    {
        var summary = validator.ValidationSummary(Reservation(ReservationRoomStatus.Booked), AllMandatory);

        Assert.Equal("Folgende Daten fehlen, um die Reservierung zu vervollständigen: Besteller, Zimmerzuweisung, Marketcode, Sourcecode", Assert.Single(summary.Errors));
        // The four errors are orderer, room assignment, market code and source code, matching the
        // four names listed in the summary.
        Assert.Equal(4, validator.Validate(Reservation(ReservationRoomStatus.Booked), AllMandatory).Errors.Count);
    }

    [Theory]
    [InlineData(ReservationRoomStatus.Option, false, 0)]
    [InlineData(ReservationRoomStatus.Option, true, 1)]
    [InlineData(ReservationRoomStatus.Checked_In, false, 1)]
    [InlineData(ReservationRoomStatus.Cancelled, true, 1)]
    public void Room_numbers_are_needed_from_booked_on_or_for_the_room_asked_about(ReservationRoomStatus status, bool askForRoom, int errors)
    {
        var reservation = Reservation(status);
        reservation.Orderer = new ContactDTO { Id = Guid.NewGuid() };
        // Orderer, market code and source code are filled, so only the room assignment can still
        // be missing.
        reservation.MarketCodeId = reservation.SourceCodeId = Guid.NewGuid();

        // The overload with a room Id checks that room even where its status alone needs no room,
        // as the option and cancelled cases show.
        var result = askForRoom ? validator.Validate(reservation, reservation.ReservationRooms[0].Id, AllMandatory) : validator.Validate(reservation, AllMandatory);

        Assert.Equal(errors, result.Errors.Count);
    }
}
