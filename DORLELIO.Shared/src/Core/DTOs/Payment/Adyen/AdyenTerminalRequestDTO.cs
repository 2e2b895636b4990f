/*
 * Holds request bodies for Adyen terminal operations: a terminal payment that wraps a
 * SaleToPOIRequest, a capture of a preauthorisation, and an adjustment of a preauthorisation's
 * amount. The outer class has no members of its own and only serves as a container for the nested
 * types.
 */
using DORLELIO.Shared.Core.DTOs.Payment.Adyen;

namespace DORLELIO.Shared.Core.DTOs.Payment.Adyen
{
    public class AdyenTerminalRequestDTO
    {
        public AdyenTerminalRequestDTO()
        {
        }

        public class TerminalPaymentRequest
        {
            public AdyenDTOs.SaleToPOIRequest SaleToPOIRequest { get; set; }
            public TerminalPaymentRequest()
            {
            }
        }

        /// <summary>
        /// Sends a merchant account, an amount and a reference.
        /// </summary>
        public class CapturePreauthRequest
        {
            public CapturePreauthRequest()
            {
            }

            public string MerchantAccount { get; set; }

            public AdyenDTOs.Amount Amount { get; set; }
            
            public string Reference { get; set; }
        }

        /// <summary>
        /// Unlike the capture request, this one names the earlier transaction through
        /// OriginalReference as well as its own Reference, and can carry terminal additional data.
        /// </summary>
        public class AdjustPreauthRequest
        {
            public AdjustPreauthRequest()
            {
            }

            public string MerchantAccount { get; set; }

            public string OriginalReference { get; set; }

            public AdyenDTOs.Amount ModificationAmount { get; set; }

            public string Reference { get; set; }

            public AdyenDTOs.TerminalAdditionalData AdditionalData { get; set; }

        }


    }
}
