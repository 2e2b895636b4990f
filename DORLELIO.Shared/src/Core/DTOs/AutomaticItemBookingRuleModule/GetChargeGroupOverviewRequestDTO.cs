/*
 * Request record without parameters; as a record, every instance equals every other.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public record GetChargeGroupOverviewRequestDTO();
