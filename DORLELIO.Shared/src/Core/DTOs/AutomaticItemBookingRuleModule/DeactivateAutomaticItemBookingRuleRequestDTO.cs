/*
 * Immutable request payload carrying only the Guid of one automatic item booking rule.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public record DeactivateAutomaticItemBookingRuleRequestDTO(Guid AutomaticItemBookingRuleId);
