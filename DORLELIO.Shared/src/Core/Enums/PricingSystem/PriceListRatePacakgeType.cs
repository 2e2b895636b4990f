/*
 * Marks a price list rate package as added automatically or manually; Automatically is zero.
 */
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum PriceListRatePacakgeType
{
    Automatically = 0,
    Manually = 1
}
