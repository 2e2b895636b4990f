/*
 * Restriction assignment (V2), transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

public class RestrictionAssingmentV2DTO : EntityDTO
{
}
