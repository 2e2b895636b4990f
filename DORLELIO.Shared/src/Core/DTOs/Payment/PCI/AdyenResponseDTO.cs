/*
 * Groups the classes that Newtonsoft.Json fills from an Adyen card payment response, nested in a
 * static class so they share one name scope. The success and error shapes both derive from an
 * abstract base holding the PSP reference and the additional data block, so code can handle either
 * shape through the base. Properties without attributes bind to JSON keys by name, and Newtonsoft
 * matches those names case-insensitively by default.
 */
using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

namespace DORLELIO.Shared.Core.DTOs.Payment.PCI {
    public static class AdyenResponseDTO {
        public abstract class CreditCardPaymentResponse {
            public string PspReference { get; set; }
            public AdditionalData AdditionalData { get; set; }
        }

        public class CreditCardPaymentResponseDTO : CreditCardPaymentResponse {
            /// <summary>
            /// Case-insensitive matching lets this name bind a key such as resultCode.
            /// </summary>
            public string Resultcode { get; set; }
            public string MerchantReference { get; set; }
            public Amount Amount { get; set; }
            public PaymentMethod PaymentMethod { get; set; }
            /// <summary>
            /// This property is typed with the application's AdyenPaymentDetailsDTO and is
            /// nullable; it stays null whenever the response has no matching key.
            /// </summary>
            public AdyenPaymentDetailsDTO? PaymentAmountAdyen { get; set; }
        }

        public class CreditCardPaymentErrorResponse : CreditCardPaymentResponse {
            public string ErrorCode { get; set; }
            public string Message { get; set; }
            public string ErrorType { get; set; }
            public string Status { get; set; }
        }

        public class Amount {
            public string Currency { get; set; }
            /// <summary>
            /// The amount is an integer because Adyen states amounts in minor currency units, so a
            /// Value of 1050 with Currency EUR means 10.50.
            /// </summary>
            public int Value { get; set; }
        }

        public class PaymentMethod {
            public string Brand { get; set; }
            public string Type { get; set; }
        }

        public class AdditionalData {
            public string AvsResult { get; set; }
            public string CardSummary { get; set; }
            public string NetworkTxReference { get; set; }
            public string RefusalReasonRaw { get; set; }
            public string Eci { get; set; }
            public string AcquirerAccountCode { get; set; }
            public string ExpiryDate { get; set; }
            public string Xid { get; set; }
            public string CavvAlgorithm { get; set; }
            public string CardBin { get; set; }
            /// <summary>
            /// The bool fields become false when their key is absent from the JSON, so a false
            /// value does not tell a missing key from a reported false.
            /// </summary>
            public bool ThreeDAuthenticated { get; set; }
            public string Alias { get; set; }
            public string CvcResultRaw { get; set; }
            public string PaymentMethodVariant { get; set; }
            public string MerchantReference { get; set; }
            public string AcquirerReference { get; set; }
            public string IssuerBin { get; set; }
            public string CardIssuingCountry { get; set; }
            public bool LiabilityShift { get; set; }
            public string AuthCode { get; set; }
            public string CardHolderName { get; set; }
            public string IsCardCommercial { get; set; }
            public string PaymentAccountReference { get; set; }
            public string ThreeDOffered { get; set; }
            public string ThreeDOfferedResponse { get; set; }
            public string AuthorisationMid { get; set; }
            public int AuthorisedAmountValue { get; set; }
            public string AuthorisedAmountCurrency { get; set; }
            public string IssuerCountry { get; set; }
            public string CvcResult { get; set; }
            public string Cavv { get; set; }
            public string ThreeDAuthenticatedResponse { get; set; }

            public string PaymentMethod { get; set; }
            public string CardPaymentMethod { get; set; }
            public string AcquirerCode { get; set; }

            /// <summary>
            /// Adyen sends these keys with a dot in the name, which no C# identifier can hold, so
            /// JsonProperty maps them explicitly.
            /// </summary>
            [JsonProperty("recurring.recurringDetailReference")]
            public string RecurringDetailReference { get; set; }

            [JsonProperty("recurring.shopperReference")]
            public string ShopperReference { get; set; }
        }
    }
}
