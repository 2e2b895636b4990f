// Stand-in for Adyen's checkout model Adyen.Model.Checkout.Amount (not served by any registry here):
// a payment amount as a currency code and a value in the currency's minor units.
namespace Adyen.Model.Checkout;

public class Amount
{
    public string Currency { get; set; }

    public long? Value { get; set; }
}
