/*
 * Holds one key strategy identifier string.
 */
namespace DORLELIO.Shared.Core.DTOs.KeyModule;

public class GetAvailableKeyStrategyIdentifiersResponseDTO
{
    public string Identifier { get; set; }
}
