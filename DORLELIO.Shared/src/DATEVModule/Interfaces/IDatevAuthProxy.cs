/*
 * Extends the ClientInfoDTO entity proxy with a login callback that takes code, id token, state
 * and session state values, and with token revocation by entity id.
 */
using DORLELIO.Shared.Core.DTOs.DATEVModule.DatevAuth;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.DATEVModule.Interfaces;

public interface IDatevAuthProxy : IEntityProxy<ClientInfoDTO>
{
    public Task<ClientInfoDTO?> LoginCallback(string code, string id_token, string state, string session_state);

    public Task<ClientInfoDTO?> RevokeTokens(Guid entityId);
}
