
namespace DORLELIO.Shared.Core.Shared.DTOs.AutomaticItemBookingRuleModule;

/// <summary>
/// Represents a <see cref="ChargeGroup"/>.
/// </summary>
/// <param name="Id">Identifier of the entity.</param> 
/// <param name="Name">Name of the charge group.</param>
/// <param name="IsAgedBased">Is charge group aged based.</param>
/// <param name="AgeFrom">Age from.</param>
/// <param name="AgeUntil">Age until.</param>
public record ChargeGroupDTO(
    Guid Id,
    string Name,
    bool IsAgedBased,
    int? AgeFrom,
    int? AgeUntil);
