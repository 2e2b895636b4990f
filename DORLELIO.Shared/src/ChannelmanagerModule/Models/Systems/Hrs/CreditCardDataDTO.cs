/*
 * Defines the XML shapes for a response that carries card details. CreditCardDataResponse is the
 * root: its timing and result code sit in one namespace, and its nested creditCard element sits in
 * another. Deserializing a creditCardDataResponse document fills the root, then fills CreditCard
 * from that child element. Every field stays a string, so callers parse or check the values
 * themselves.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Hrs
{
    public class CreditCardDataDTO
    {
        public CreditCardDataDTO()
        {
        }

        [Serializable, XmlRoot("creditCardDataResponse")]
        public class CreditCardDataResponse
        {
            [XmlElement("responseTimeMillis", Namespace = "http://soap-hotelservice.hrs.com/commonTypes")]
            public string ResponseTimeMillis { get; set; }

            [XmlElement("resultCode", Namespace = "http://soap-hotelservice.hrs.com/commonTypes")]
            public string ResultCode { get; set; }

            /// <summary>
            /// The child is matched in a different namespace from its two siblings. If this
            /// namespace and the one on CreditCard's fields drift apart, the serializer skips the
            /// element and the property stays null rather than an error being raised.
            /// </summary>
            [XmlElement("creditCard", Namespace = "http://soap-hotelservice.hrs.com/pcifacade")]
            public CreditCard CreditCard { get; set; }

            public CreditCardDataResponse()
            {

            }
        }

        [Serializable, XmlRoot("creditCard", Namespace = "http://soap-hotelservice.hrs.com/pcifacade")]
        public class CreditCard
        {
            [XmlElement("issuer", Namespace = "http://soap-hotelservice.hrs.com/pcifacade")]
            public string Issuer { get; set; }

            [XmlElement("number", Namespace = "http://soap-hotelservice.hrs.com/pcifacade")]
            public string Number { get; set; }

            /// <summary>
            /// Nullable because the response may carry no cvv element, in which case the property
            /// is left null.
            /// </summary>
            [XmlElement("cvv", Namespace = "http://soap-hotelservice.hrs.com/pcifacade")]
            public string? Cvv { get; set; }

            [XmlElement("holder", Namespace = "http://soap-hotelservice.hrs.com/pcifacade")]
            public string Holder { get; set; }

            [XmlElement("validUntil", Namespace = "http://soap-hotelservice.hrs.com/pcifacade")]
            public string ValidUntil { get; set; }

            public CreditCard()
            {
            }
        }
    }
}
