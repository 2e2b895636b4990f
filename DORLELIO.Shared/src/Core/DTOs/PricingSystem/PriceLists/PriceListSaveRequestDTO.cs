/*
 * An empty request type with no members and no base beyond object.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;

public class PriceListSaveRequestDTO
{
}
