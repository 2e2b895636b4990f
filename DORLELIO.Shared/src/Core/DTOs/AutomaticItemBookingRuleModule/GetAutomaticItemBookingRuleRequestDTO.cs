/*
 * Request record with one Guid Id; value equality makes requests with equal Ids equal.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public record GetAutomaticItemBookingRuleRequestDTO(Guid Id);
