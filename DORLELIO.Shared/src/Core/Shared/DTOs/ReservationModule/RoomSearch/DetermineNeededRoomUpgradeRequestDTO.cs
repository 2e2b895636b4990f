/*
 * An empty request type declaring no members; its base is object alone.
 */
namespace DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.RoomSearch;

public class DetermineNeededRoomUpgradeRequestDTO
{
}
