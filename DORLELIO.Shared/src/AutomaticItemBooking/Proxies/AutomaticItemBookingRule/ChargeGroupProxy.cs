/*
 * Offers delete, lookup, overview and save for charge groups as POST calls to the
 * "automaticItemBooking/ChargeGroup" controller. Each method sends its request DTO as the body and
 * returns the DORLELIOResult envelope just as it was received. None of them passes a culture code.
 */
using DORLELIO.Shared.AutomaticItemBooking.Interfaces.AutomaticItemBookingRule;
using DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.DTOs.AutomaticItemBookingRuleModule;

using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AutomaticItemBooking.Proxies.AutomaticItemBookingRule;

public class ChargeGroupProxy : IChargeGroupProxy
{
    private readonly IPMSApiClient client;
    private readonly string controller = "automaticItemBooking/ChargeGroup";

    public ChargeGroupProxy(IPMSApiClient client)
    {
        this.client = client;
    }

    public async Task<DORLELIOResult> DeleteAsync(DeleteChargeGroupRequestDTO request)
    {
        var response = await client.PostAsync<DORLELIOResult>(request, controller, "Delete");
        return response;
    }

    /// <summary>
    /// A lookup is a POST as well, so whatever identifies the group travels inside the request DTO
    /// rather than in the path.
    /// </summary>
    public async Task<DORLELIOResult<ChargeGroupDTO>> GetByIdAsync(GetChargeGroupRequestDTO request)
    {
        var response = await client.PostAsync<DORLELIOResult<ChargeGroupDTO>>(request, controller, "GetById");
        return response;
    }

    public async Task<DORLELIOResult<IEnumerable<ChargeGroupOverviewDTO>>> GetOverviewAsync(GetChargeGroupOverviewRequestDTO request)
    {
        var response = await client.PostAsync<DORLELIOResult<IEnumerable<ChargeGroupOverviewDTO>>>(request, controller, "GetOverview");
        return response;
    }

    /// <summary>
    /// The saved group comes back wrapped in the result envelope, not as a bare DTO.
    /// </summary>
    public async Task<DORLELIOResult<ChargeGroupDTO>> SaveAsync(SaveChargeGroupRequestDTO payload)
    {
        var response = await client.PostAsync<DORLELIOResult<ChargeGroupDTO>>(payload, controller, "Save");
        return response;
    }
}
