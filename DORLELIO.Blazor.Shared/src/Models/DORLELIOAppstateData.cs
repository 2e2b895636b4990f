/*
 * Holds per-user app state: a permissions string, display name, directory object and user ids, an
 * optional hotel and device id, and a list of hotel assignments. The constructor sets both strings
 * and the list to empty values so none is null on a new instance.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure;
using System;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Models;

public class DORLELIOAppstateData
{
    public DORLELIOAppstateData()
    {
        AvailableHotels = new List<HotelAssignmentDTO>();
        UserPermissions = "";
        Displayname = "";
    }

    public string UserPermissions { get; set; }
    public string Displayname { get; set; }
    public Guid AzureAdObjectId { get; set; }
    public Guid UserId { get; set; }
    public Guid? HotelId { get; set; }
    public Guid? DeviceId { get; set; }
    public List<HotelAssignmentDTO> AvailableHotels { get; set; }
}
