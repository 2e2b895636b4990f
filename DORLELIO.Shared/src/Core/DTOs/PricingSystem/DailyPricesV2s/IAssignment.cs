/*
 * Assignment interface of the DailyPricesV2s pricing types.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

public interface IAssignment
{
}
