/*
 * Company price, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.CompanyPrices;

public class CompanyPriceDTO : EntityDTO
{
}
