/*
 * Holds the fields of an online checkout payment request, using the Adyen checkout Amount type;
 * ReturnUrl has a fixed default.
 */
using Adyen.Model.Checkout;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
public class EcomPaymentRequestDTO
{
    public string? MerchantAccount { get; set; }
    public string? Reference { get; set; }
    public Amount? Amount { get; set; }
    public string ReturnUrl { get; set; } = "https://galbelix.de/";
    public string? CountryCode { get; set; }
}
