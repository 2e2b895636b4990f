/*
 * Request record with one Guid Id, compared by value like any record.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public record GetChargeGroupRequestDTO(Guid Id);
