/*
 * Holds replies from Adyen terminal operations, matching the request types. One reply is for a
 * terminal payment, and the others are for adjusting and capturing a preauthorisation. The adjust
 * and capture replies each carry a PspReference and a Response string. The capture reply also adds
 * a Status.
 */
namespace DORLELIO.Shared.Core.DTOs.Payment.Adyen
{
    public class AdyenTerminalResponseDTO
    {
        public AdyenTerminalResponseDTO()
        {
        }

        public class TerminalPaymentResponse
        {
            public TerminalPaymentResponse()
            {
            }

            /// <summary>
            /// Holds the request alongside the response, so both can be read from one object.
            /// </summary>
            public AdyenDTOs.SaleToPOIRequest SaleToPOIRequest { get; set; }
            public AdyenDTOs.SaleToPOIResponse SaleToPOIResponse { get; set; }

            /// <summary>
            /// Kept as a plain string, not a typed object.
            /// </summary>
            public string AbortResponse { get; set; }
        }

        public class AdjustPreauthResponse
        {
            public AdjustPreauthResponse()
            {
            }

            public AdyenDTOs.TerminalAdditionalData AdditionalData { get; set; }

            public string PspReference { get; set; }


            public string Response { get; set; }

        }

        public class CapturePreauthResponse
        {
            public CapturePreauthResponse()
            {
            }


            public string PspReference { get; set; }


            public string Response { get; set; }

            public string Status { get; set; }

        }
    }
}
