/*
 * Attribute carrying one integer, Order, fixed at construction.
 */
namespace DORLELIO.Shared.Core.Extensions
{
    public class OrderAttribute : Attribute
    {
        public readonly int Order;
        public OrderAttribute(int order)
        {
            Order = order;
        }
    }
}
