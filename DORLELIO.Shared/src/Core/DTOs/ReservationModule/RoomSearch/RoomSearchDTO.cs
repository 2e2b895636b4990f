/*
 * Adds nothing to EntityDTO; it holds only the inherited members.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public class RoomSearchDTO : EntityDTO
{
}
