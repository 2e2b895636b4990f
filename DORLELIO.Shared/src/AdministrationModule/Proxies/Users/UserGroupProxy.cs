/*
 * Sends user-group requests to the "administration/UserGroups" controller: saving a group, reading
 * and replacing the group ids linked to a cash journal, and listing the groups of a user. Every
 * action string comes from nameof, so renaming one of these methods changes the action name sent
 * to the server.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.Users;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.UserGroups;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.Users;

public class UserGroupProxy : DORLELIOProxyBase<UserGroupDTO>, IUserGroupProxy
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "administration/UserGroups";

    public UserGroupProxy(IPMSApiClient client, ILogger<UserGroupProxy> logger)
        : base(client)
    {
        this.client = client;
    }

    public async Task<UserGroupDTO> SaveAsync(UserGroupDTO entity, string? cultureCode = null)
        => await client.PostAsync<UserGroupDTO>(entity, this.Controller, $"{nameof(SaveAsync)}", cultureCode);

    /// <summary>
    /// The type argument is the element type, so GetAsync&lt;Guid&gt; yields the list of group ids.
    /// The journal id is appended as a path segment, for example
    /// "GetUserGroupsForCashJournalsAsync/{id}".
    /// </summary>
    public async Task<List<Guid>> GetUserGroupsForCashJournalsAsync(Guid cashJournalId, string? cultureCode = null)
        => await client.GetAsync<Guid>(this.Controller, $"{nameof(GetUserGroupsForCashJournalsAsync)}/{cashJournalId}", cultureCode: cultureCode);

    /// <summary>
    /// Posts the whole id list as the body and returns the list the server sends back. Unlike the
    /// other calls, it passes no culture code.
    /// </summary>
    public async Task<List<Guid>> PostForCashJournalAsync(Guid cashJournalId, List<Guid> userGroupIds) 
        => await client.PostAsync<List<Guid>>(userGroupIds, this.Controller, $"{ nameof(PostForCashJournalAsync)}/{cashJournalId}");

    public async Task<List<UserGroupDTO>> GetUserGroupsForUserAsync(Guid userId, string? cultureCode = null)
        => await client.GetAsync<UserGroupDTO>(this.Controller, $"{nameof(GetUserGroupsForUserAsync)}/{userId}", cultureCode: cultureCode);
}
