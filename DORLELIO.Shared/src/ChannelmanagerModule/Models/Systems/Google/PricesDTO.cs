/*
 * Builds the XML object graph for an OTA rate-amount notification. The root
 * OTA_HotelRateAmountNotifRQ carries header attributes plus a caller-given NotifType, the same POS
 * → Source → RequestorID username chain as the inventory message, and RateAmountMessages with the
 * hotel code. Each RateAmountMessage ties one StatusApplicationControl (date range, room code and
 * rate plan code) to a list of Rate entries. Each Rate then holds per-occupancy base amounts and
 * per-age additional amounts. Prices are turned into strings with a fixed-point format that always
 * uses a dot as the decimal separator.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Google
{
    /// <summary>
    /// Only groups the nested types. Its POS, Source, RequestorID and StatusApplicationControl are
    /// separate types from the same-named ones in AvailabilitiesDTO, so the two cannot be swapped.
    /// </summary>
    public class PricesDTO
    {
        public PricesDTO() { }
        /// <summary>
        /// prices
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class OTA_HotelRateAmountNotifRQ
        {
            /// <summary>
            /// Creates the POS chain and the message list so that they are not null after
            /// deserialization. All header attributes stay null.
            /// </summary>
            public OTA_HotelRateAmountNotifRQ()
            {
                POS = new POS();
                RateAmountMessages = new RateAmountMessages();
            }

            /// <summary>
            /// The type argument is copied into NotifType unchanged. NotifScopeType is not set
            /// here, so it is left out unless a caller assigns it.
            /// </summary>
            public OTA_HotelRateAmountNotifRQ(string googleUsername, string hotelId, string type)
            {
                // DateTimeOffset.UtcNow with zzz writes +00:00, so the stamp reads as UTC on any
                // machine.
                TimeStamp = DateTimeOffset.UtcNow.ToString("yyyy-MM-ddTHH:mm:sszzz");
                // Local clock digits down to ten-thousandths of a second, as in the inventory
                // message. Requests built within the same tick share a token.
                EchoToken = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                Version = "3.0";
                NotifType = type;
                POS = new POS(googleUsername);
                // The hotel id goes into the HotelCode of RateAmountMessages, and messages are
                // added to its list later.
                RateAmountMessages = new RateAmountMessages(hotelId);
            }

            [XmlAttribute]
            public string EchoToken { get; set; }

            [XmlAttribute]
            public string TimeStamp { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

            [XmlAttribute]
            public string NotifType { get; set; }

            [XmlAttribute]
            public string NotifScopeType { get; set; }

            [XmlElement]
            public POS POS { get; set; }

            [XmlElement]
            public RateAmountMessages RateAmountMessages { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class POS
        {
            public POS()
            {
                Source = new Source();
            }

            public POS(string googleUsername)
            {
                Source = new Source(googleUsername);
            }

            [XmlElement]
            public Source Source { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Source
        {
            public Source()
            {
                RequestorID = new RequestorID();
            }

            public Source(string googleUsername)
            {
                RequestorID = new RequestorID(googleUsername);
            }

            [XmlElement]
            public RequestorID RequestorID { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RequestorID
        {
            public RequestorID()
            {
            }

            public RequestorID(string googleUsername)
            {
                ID = googleUsername;
            }

            [XmlAttribute]
            public string ID { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RateAmountMessages
        {
            public RateAmountMessages()
            {
                RateAmountMessage = new List<RateAmountMessage>();
            }

            public RateAmountMessages(string hotelId)
            {
                HotelCode = hotelId;
                RateAmountMessage = new List<RateAmountMessage>();
            }

            [XmlAttribute]
            public string HotelCode { get; set; }

            /// <summary>
            /// Each message is written as a repeated &lt;RateAmountMessage&gt; directly inside
            /// &lt;RateAmountMessages&gt;, with no wrapper element.
            /// </summary>
            [XmlElement]
            public List<RateAmountMessage> RateAmountMessage { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RateAmountMessage
        {
            public RateAmountMessage()
            {
                StatusApplicationControl = new StatusApplicationControl();
                Rates = new List<Rate>();
            }

            /// <summary>
            /// mappingCategory becomes InvTypeCode and mappingRate becomes RatePlanCode, and the
            /// Rates list starts empty.
            /// </summary>
            public RateAmountMessage(string mappingCategory, string mappingRate, DateOnly dateStart, DateOnly dateEnd)
            {
                StatusApplicationControl = new StatusApplicationControl( mappingCategory, mappingRate, dateStart,  dateEnd);
                Rates = new List<Rate>();
            }

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            /// <summary>
            /// The rates are wrapped in one &lt;Rates&gt; element with &lt;Rate&gt; children.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Rate))]
            public List<Rate> Rates { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class StatusApplicationControl
        {
            public StatusApplicationControl() { }

            public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateStart, DateOnly dateEnd)
            {
                // Both dates are written as zero-padded year-month-day strings.
                Start = dateStart.ToString("yyyy-MM-dd");
                End = dateEnd.ToString("yyyy-MM-dd");
                InvTypeCode = mappingCategory;
                RatePlanCode = mappingRate;
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            /// <summary>
            /// The constructors never set the weekday attributes, so these stay out of the XML
            /// until assigned.
            /// </summary>
            [XmlAttribute]
            public string Mon { get; set; }

            [XmlAttribute]
            public string Tue { get; set; }

            [XmlAttribute]
            public string Weds { get; set; }

            [XmlAttribute]
            public string Thur { get; set; }

            [XmlAttribute]
            public string Fri { get; set; }

            [XmlAttribute]
            public string Sat { get; set; }

            [XmlAttribute]
            public string Sun { get; set; }

            [XmlAttribute]
            public string InvTypeCode { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Rate
        {
            /// <summary>
            /// Neither list is created here, so a new Rate writes no &lt;BaseByGuestAmts&gt; or
            /// &lt;AdditionalGuestAmounts&gt; until the caller assigns them.
            /// </summary>
            public Rate() { }

            [XmlArray]
            [XmlArrayItem(typeof(BaseByGuestAmt))]
            public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(AdditionalGuestAmount))]
            public List<AdditionalGuestAmount> AdditionalGuestAmounts { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class BaseByGuestAmt
        {
            public BaseByGuestAmt() { }

            public BaseByGuestAmt(decimal price, int occupancy, string currencyCode) 
            { 
                // "F" follows the current culture's decimal separator and digit count. The comma
                // replace forces a dot: 89.5m under a comma culture with two digits gives "89,50",
                // which becomes "89.50". Only AmountAfterTax is set, so AmountBeforeTax is left
                // out.
                AmountAfterTax = price.ToString("F").Replace(",",".");
                // NumberOfGuests is the occupancy as a string. CurrencyCode is copied as given.
                NumberOfGuests = occupancy.ToString();
                CurrencyCode = currencyCode;
            }

            [XmlAttribute]
            public string AmountBeforeTax { get; set; }

            [XmlAttribute]
            public string AmountAfterTax { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlAttribute]
            public string NumberOfGuests { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class AdditionalGuestAmount
        {
            public AdditionalGuestAmount() { }

            public AdditionalGuestAmount(decimal price, int age) 
            { 
                // Uses the same culture-independent fixed-point form as the base amount.
                // AgeQualifyingCode is always "8" from this constructor, and MaxAge is the given
                // age as a string.
                Amount = price.ToString("F").Replace(",", ".");
                AgeQualifyingCode = "8";
                MaxAge = age.ToString();
            }

            [XmlAttribute]
            public string Amount { get; set; }

            [XmlAttribute]
            public string AgeQualifyingCode { get; set; }

            [XmlAttribute]
            public string MaxAge { get; set; }
        }

    }
}
