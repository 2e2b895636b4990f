/*
 * Parameterless request record, so every instance compares equal under record value equality.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public record GetAutomaticItemBookingRuleOverviewRequestDTO();
