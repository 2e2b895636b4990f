/*
 * Join record pairing a room with an associated room by nullable ids, optionally carrying both
 * RoomDTO objects.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;

public class RoomToAssociatedRoomDTO
{
    public Guid Id { get; set; }
    public Guid? AssociatedRoomId { get; set; }
    public RoomDTO? AssociatedRoom { get; set; }
    public Guid? RoomId { get; set; }
    public RoomDTO? Room { get; set; }
}
