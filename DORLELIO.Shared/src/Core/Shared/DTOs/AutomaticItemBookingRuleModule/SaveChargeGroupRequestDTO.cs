/*
 * Request record for saving a charge group with an optional age range.
 */
namespace DORLELIO.Shared.Core.Shared.DTOs.AutomaticItemBookingRuleModule;
public record SaveChargeGroupRequestDTO(Guid Id, string Name, bool IsAgedBased, int? AgeFrom, int? AgeUntil);
