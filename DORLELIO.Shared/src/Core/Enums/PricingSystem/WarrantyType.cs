/*
 * Guarantee kinds, credit card or prepayment, implicitly numbered 0 and 1.
 */
namespace DORLELIO.Shared.Core.Enums.PricingSystem
{
    public enum WarrantyType
    {
        Creditcard,
        Prepayment
    }
}
