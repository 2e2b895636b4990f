/*
 * Holds one room found by a room search as a plain data object with settable properties and no
 * logic of its own.
 */
using System;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public class RoomSearchRoomResultDTO
{
    public Guid? RoomId { get; set; }
    public Guid RoomCategoryId { get; set; }
    public string RoomNumber { get; set; }
    /// <summary>
    /// Each new result starts unselected until a caller sets this flag.
    /// </summary>
    public bool Selected { get; set; } = false;
    public int? Rank { get; set; }
    public RoomStatusDTO RoomStatus { get; set; }
}
