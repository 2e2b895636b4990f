/*
 * Extends RoomDTO with text fields, a status id and a comma-separated LinkedRooms string, which
 * LinkedRoomIds parses into a new Guid list on each read.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;

public class RoomViewDTO : RoomDTO
{
    public string Name { get; set; }
    public string ConfirmationText { get; set; }
    public string InternalSalesText { get; set; }
    public Guid? RoomStatusId { get; set; }
    public string LinkedRooms { get; set; }
    public List<Guid> LinkedRoomIds 
    {
        get
        {
            List<Guid> result = new List<Guid>();
            // A null or empty string yields an empty list.
            if (!string.IsNullOrEmpty(LinkedRooms))
            {
                // Each part must parse as a Guid: two ids joined by a comma give two entries, but
                // an empty part makes Guid.Parse throw.
                foreach (var linkedRoom in LinkedRooms.Split(','))
                {
                    result.Add(Guid.Parse(linkedRoom));
                }
            }
            return result;
        }
    }
}
