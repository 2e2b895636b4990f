/*
 * Adds no members to EntityDTO, so it holds only inherited data.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;

public class PriceListRateDTO : EntityDTO
{
}
