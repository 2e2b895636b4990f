/*
 * Client-side room search: sends a list of RoomSearchDTOs and returns a list of the same type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

namespace DORLELIO.Shared.ReservationModule.Interfaces.RoomSearch;
public interface IClientRoomSearchProxy
{
    Task<List<RoomSearchDTO>> SearchRooms(List<RoomSearchDTO> roomSearches);
}
