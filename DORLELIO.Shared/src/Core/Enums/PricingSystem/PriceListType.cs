/*
 * Kinds of price list: absolute, or occupancy-based for the house or per category.
 */
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum PriceListType
{
    AbsolutePriceList = 0,
    OccupancyPriceListHouse = 1,
    OccupancyPriceListCategory = 2,
}
