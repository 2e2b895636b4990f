/*
 * Immutable summary of a charge group: identifier, name, an age-based flag and an optional age
 * range.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

/// <summary>
/// AgeFrom and AgeUntil are nullable, so either bound may be absent; nothing here ties them to
/// IsAgedBased.
/// </summary>
public record ChargeGroupOverviewDTO(Guid Id,
                                     string Name,
                                     bool IsAgedBased,
                                     int? AgeFrom,
                                     int? AgeUntil);
