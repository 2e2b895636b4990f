/*
 * Client-side user state: setting and resetting it, checking permissions, the active hotel, the
 * username and user id, and the available hotel assignments. OnClientDataSet signals that the data
 * has been set. PageComponentBase calls the async CheckPermission with the permission ids taken
 * from a page's attribute.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure;
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IPMSClientStateService
    {
        event EventHandler OnClientDataSet;

        Task TryResetClientStateData();
        Task TrySetClientStateData();
        Task<bool> CheckPermission(params int[] requiredPermissions);
        bool CheckPermission(int requiredPermission);

        Task SetActiveHotelIdAsync(Guid hotelId);

        string GetUsername();

        Guid GetUserId();

        Task<Guid?> GetHotelId();

        List<HotelAssignmentDTO> GetAvailableHotels();
    }
}
