/*
 * Saves users and lists hotel assignments through the "administration/Users" controller, on top of
 * the shared proxy base. Both action names come from nameof, so renaming a method changes the
 * request that is sent.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.Users;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.Users;

public class UserProxy : DORLELIOProxyBase<UserDTO>, IUserProxy
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "administration/Users";

    public UserProxy(IPMSApiClient client, ILogger<UserProxy> logger)
        : base(client)
    {
        this.client = client;
    }

    public async Task<UserDTO> SaveAsync(UserDTO entity, string? cultureCode = null)
        => await client.PostAsync<UserDTO>(entity, Controller, $"{nameof(SaveAsync)}", cultureCode);

    /// <summary>
    /// No id is appended, so the action string is the bare method name "GetHotelAssignmentsAsync",
    /// and the client returns a list of HotelAssignmentDTO.
    /// </summary>
    public async Task<List<HotelAssignmentDTO>> GetHotelAssignmentsAsync(string? cultureCode = null)
        => await client.GetAsync<HotelAssignmentDTO>(Controller, $"{nameof(GetHotelAssignmentsAsync)}", cultureCode: cultureCode);
}
