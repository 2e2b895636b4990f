/*
 * Wraps the server endpoints for automatic item booking rules: an overview list, a lookup of one
 * rule, save, activate, deactivate and delete. Each method maps to one fixed action string on the
 * "automaticItemBooking/AutomaticItemBookingRule" controller. The action names are literals rather
 * than nameof, so renaming a method leaves its route unchanged, but each literal must stay in step
 * with the server.
 */
using DORLELIO.Shared.AutomaticItemBooking.Interfaces.AutomaticItemBookingRule;
using DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AutomaticItemBooking.Proxies.AutomaticItemBookingRule;

/// <summary>
/// Every call here is a POST to the rule controller with the DTO as body, and the DORLELIOResult
/// envelope is returned without inspection.
/// </summary>
public class AutomaticItemBookingProxy : IAutomaticItemBookingProxy
{
    private readonly IPMSApiClient client;
    private string controller = "automaticItemBooking/AutomaticItemBookingRule";

    public AutomaticItemBookingProxy(IPMSApiClient client)
    {
        this.client = client;
    }

    /// <summary>
    /// Reads also go through POST, so the request DTO travels in the body. The action sent is
    /// "GetOverview", not the method name.
    /// </summary>
    public async Task<DORLELIOResult<IEnumerable<AutomaticItemBookingRuleOverviewDTO>>> GetAutomaticItemBookingRuleOverview(GetAutomaticItemBookingRuleOverviewRequestDTO request, string? cultureCode = null)
        => await client.PostAsync<DORLELIOResult<IEnumerable<AutomaticItemBookingRuleOverviewDTO>>>(request, controller, $"GetOverview", cultureCode);

    /// <summary>
    /// The C# name differs from the action here too: GetAutomaticItemBookingRuleById sends
    /// "GetById".
    /// </summary>
    public async Task<DORLELIOResult<AutomaticItemBookingRuleDTO>> GetAutomaticItemBookingRuleById(GetAutomaticItemBookingRuleRequestDTO request, string? cultureCode = null)
        => await client.PostAsync<DORLELIOResult<AutomaticItemBookingRuleDTO>>(request, controller, $"GetById", cultureCode);

    public async Task<DORLELIOResult<AutomaticItemBookingRuleDTO>> SaveAsync(SaveAutomaticItemBookingRuleDTO entity, string? cultureCode = null)
        => await client.PostAsync<DORLELIOResult<AutomaticItemBookingRuleDTO>>(entity, controller, $"Save", cultureCode);

    public async Task<DORLELIOResult> ActivateAutomaticItemBookingRuleAsync(ActivateAutomaticItemBookingRuleRequestDTO payload, string? cultureCode = null)
        => await client.PostAsync<DORLELIOResult>(payload, controller, $"ActivateAutomaticItemBookingRule", cultureCode);

    public async Task<DORLELIOResult> DeactivateAutomaticItemBookingRuleAsync(DeactivateAutomaticItemBookingRuleRequestDTO payload, string? cultureCode = null)
        => await client.PostAsync<DORLELIOResult>(payload, controller, $"DeactivateAutomaticItemBookingRule", cultureCode);

    /// <summary>
    /// Takes no culture code, so the client gets only the body, the controller and the action.
    /// </summary>
    public async Task<DORLELIOResult> DeleteAutomaticItemBookingRuleAsync(DeleteAutomaticItemBookingRuleRequestDTO payload)
        => await client.PostAsync<DORLELIOResult>(payload, controller, $"DeleteAutomaticItemBookingRule");
}
