/*
 * Immutable request payload carrying only the Guid of one charge group.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public record DeleteChargeGroupRequestDTO(Guid ChargeGroupId);
