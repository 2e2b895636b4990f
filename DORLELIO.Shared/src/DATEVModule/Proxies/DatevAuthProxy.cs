/*
 * Makes client-side calls for the DATEV sign-in flow, all under the DATEV/DatevAuth route: saving
 * and listing client info, completing a login callback, and revoking tokens for a stored entry.
 * Each call returns the API client's result as is.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.DATEVModule.DatevAuth;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DATEVModule.Interfaces;

namespace DORLELIO.Shared.DATEVModule.Proxies;
internal class DatevAuthProxy : DORLELIOProxyBase<ClientInfoDTO>, IDatevAuthProxy
{
  private readonly IPMSApiClient apiClient;
  private readonly ILogger<DatevAuthProxy> logger;
  public DatevAuthProxy(IPMSApiClient apiClient, ILogger<DatevAuthProxy> logger): base(apiClient)
  {
    this.apiClient = apiClient;
    this.logger = logger;
  }

  #region Properties
  public override string Controller { get; set; } = "DATEV/DatevAuth";
  #endregion

  #region Interface Members
  public async Task<ClientInfoDTO> SaveAsync(ClientInfoDTO clientInfo)
  {
    var result = await apiClient.PostAsync<ClientInfoDTO>(clientInfo, Controller);
    return result;
  }

  public async Task<List<ClientInfoDTO>> GetAsync()
  {
    var result = await apiClient.GetAsync<ClientInfoDTO>(Controller);
    return result;
  }
  /// <summary>
  /// Every value is placed as an escaped path segment, so a value containing a slash keeps the
  /// route intact.
  /// </summary>
  public async Task<ClientInfoDTO> LoginCallback(string code, string id_token, string state, string session_state)
  {
    // No id is sent; the four values form the path instead. A null becomes an empty segment so the
    // number of slots stays fixed, e.g. code a, id_token b, state null and session_state d give
    // login-callback/a/b//d.
    var result = await apiClient.GetByIdAsync<ClientInfoDTO>(null, Controller, $"login-callback/{Uri.EscapeDataString(code ?? string.Empty)}/{Uri.EscapeDataString(id_token ?? string.Empty)}/{Uri.EscapeDataString(state ?? string.Empty)}/{Uri.EscapeDataString(session_state ?? string.Empty)}");
    return result;
  }

  public async Task<ClientInfoDTO> RevokeTokens(Guid entityId)
  {
    // The entity id is sent with Revoke as the suffix, through the same client call used for
    // single-item reads.
    var result = await apiClient.GetByIdAsync<ClientInfoDTO>(entityId, Controller, $"Revoke");
    return result;
  }
  #endregion
}
