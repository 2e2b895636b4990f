using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.Interfaces.Gateway;

public interface IHotelGatewayProxy
{
    /// <summary>
    /// Looks up where a hotel registration code forwards to. The result is wrapped in DORLELIOResult so
    /// callers can tell a failure from a value.
    /// </summary>
    public Task<DORLELIOResult<ForwardingInformationDTO>> GetForwardingInformationForRegistrationCode(string registrationCode);
}
