/*
 * Reply to a token request: a PspReference, a result code and string key-value additional data.
 */
namespace DORLELIO.Shared.Core.DTOs.Payment.Adyen
{
    public class AdyenTokenResponseDTO
    {
        public string PspReference { get; set; }
        public string ResultCode { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public Dictionary<string, string> AdditionalData { get; set; }

        public AdyenTokenResponseDTO()
        {
        }

    }
}
