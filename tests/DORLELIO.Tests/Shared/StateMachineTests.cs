/*
 * Tests the generic state machine that moves an IStatefull object between statuses along
 * registered transitions. A transition names a from and a to status, an action, and any number of
 * checks that each return a flag and a reason. StatusTransitionIsAllowed evaluates the checks.
 * PerformStatusTransition runs the action and sets the new status only when they pass. The
 * reservation's booked transitions are tested alongside a small test double.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Services;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class StateMachineTests
{
    /// <summary>
    /// Test double whose actions record the status they see. A test can then tell whether an action
    /// ran and whether it ran before SetStatus.
    /// </summary>
    private sealed class Room : IStatefull<ReservationRoomStatus>
    {
        public ReservationRoomStatus Status;
        public Guid? RoomId;
        public List<ReservationRoomStatus> SeenInAction = new();
        public event EventHandler<ReservationRoomStatus> StatusChanged;
        public ReservationRoomStatus GetCurrentStatus() => Status;
        public void SetStatus(ReservationRoomStatus newStatus) => Status = newStatus;
    }

    /// <summary>
    /// Shared by the tests. Booked to Checked_In needs a non-null RoomId that is not Guid.Empty,
    /// while Booked to Cancelled has no checks.
    /// </summary>
    private static readonly StateMachine<ReservationRoomStatus, Room> Machine = new(new()
    {
        new(ReservationRoomStatus.Booked, ReservationRoomStatus.Checked_In, r => r.SeenInAction.Add(r.Status),
            r => (r.RoomId != null, "Kein Zimmer."), r => (r.RoomId != Guid.Empty, "Leeres Zimmer.")),
        new(ReservationRoomStatus.Booked, ReservationRoomStatus.Cancelled, r => r.SeenInAction.Add(r.Status)),
    });

    [Fact]
    public void A_booked_room_checks_in_once_it_has_a_ready_room()
    {
        var reservation = new ReservationDTO();
        var room = new ReservationRoomDTO { Id = Guid.NewGuid(), ReservationRoomStatus = ReservationRoomStatus.Booked, PlannedArrivalDate = DateOnly.FromDateTime(DateTime.Today) };
        var machine = new StateMachine<ReservationRoomStatus, ReservationRoomDTO>(StateTransitionsBooked.Transitions(reservation));

        // With no room and no room status, both reasons come back joined by a space in one
        // message.
        Assert.Equal((false, "Vor dem Checkin muss ein Zimmer zugewiesen werden. Das Zimmer ist noch nicht zum Einchecken bereit."),
            reservation.StatusTransitionIsAllowed(room, ReservationRoomStatus.Checked_In));
        room.RoomId = Guid.NewGuid();
        room.Room = new RoomDTO { RoomStatus = new RoomStatusDTO { CanCheckin = true } };
        // Runs on the machine built from the reservation's booked transitions. The following
        // asserts show the move also sets ActualCheckin.
        Assert.True(machine.PerformStatusTransition(room, ReservationRoomStatus.Checked_In));
        Assert.Equal(ReservationRoomStatus.Checked_In, room.ReservationRoomStatus);
        Assert.NotNull(room.ActualCheckin);
    }

    [Fact]
    public void A_registered_move_runs_its_action_before_the_status_changes()
    {
        var room = new Room { Status = ReservationRoomStatus.Booked, RoomId = Guid.NewGuid() };

        Assert.True(Machine.PerformStatusTransition(room, ReservationRoomStatus.Checked_In));
        Assert.Equal(ReservationRoomStatus.Checked_In, room.Status);
        Assert.Equal(new[] { ReservationRoomStatus.Booked }, room.SeenInAction);
    }

    [Theory]
    [InlineData(ReservationRoomStatus.Booked, ReservationRoomStatus.Checked_In, false, "Kein Zimmer.")]
    [InlineData(ReservationRoomStatus.Booked, ReservationRoomStatus.Option, false, "")]
    [InlineData(ReservationRoomStatus.Offer, ReservationRoomStatus.Booked, false, "Statuswechsel ist nicht erlaubt.")]
    [InlineData(ReservationRoomStatus.Offer, ReservationRoomStatus.Offer, true, "")]
    public void Moves_are_checked_against_the_registered_transitions(ReservationRoomStatus from, ReservationRoomStatus to, bool allowed, string message)
    {
        var room = new Room { Status = from };

        // The cases expect an empty reason for an unregistered target from Booked, which has
        // transitions. From Offer they expect a fixed refusal text, and moving Offer to Offer is
        // allowed with no reason.
        Assert.Equal((allowed, message), Machine.StatusTransitionIsAllowed(room, to));
        Assert.Equal(allowed, Machine.PerformStatusTransition(room, to));
        Assert.Equal(allowed ? to : from, room.Status);
        // No action runs for a refused move or for the move to the same status.
        Assert.Empty(room.SeenInAction);
    }

    [Fact]
    public void Every_failing_check_adds_its_reason()
    {
        var room = new Room { Status = ReservationRoomStatus.Booked, RoomId = Guid.Empty };
        var strict = new StateMachine<ReservationRoomStatus, Room>(new()
        {
            new(ReservationRoomStatus.Booked, ReservationRoomStatus.Checked_In, _ => { }, r => (false, "A"), r => (true, "B"), r => (false, "C")),
        });

        // All checks run rather than stopping at the first failure. Failing reasons A and C are
        // joined by a space in registration order, and the passing check B adds nothing.
        Assert.Equal((false, "A C"), strict.StatusTransitionIsAllowed(room, ReservationRoomStatus.Checked_In));
    }
}
