/*
 * Defines the XML shape of a namespaced rate-amount notification. The root constructor stamps the
 * request with the local time, a fresh echo token and version "1.0", then builds the POS → Source
 * → RequestorID header and a RateAmountMessages container for one hotel code. Callers add one
 * RateAmountMessage per room-type and rate-plan mapping pair, and fill its Rates list with date
 * ranges that each hold one after-tax amount. Here the parameterless constructors pre-create child
 * objects, but they leave string attributes null, and XmlSerializer omits null attributes.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Siteminder;

public class PricesDTO
{
    public PricesDTO()
    {
    }

    /// <summary>
    /// Members of this root are written in the namespace given here unless they name another, so
    /// the whole message shares it.
    /// </summary>
    [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelRateAmountNotifRQ
    {
        public OTA_HotelRateAmountNotifRQ()
        {
            POS = new POS();
            RateAmountMessages = new RateAmountMessages();
        }

        public OTA_HotelRateAmountNotifRQ(string siteminderId, string hotelId)
        {
            // The "zzz" specifier appends the local UTC offset, for example "+02:00", so the stamp
            // depends on the time zone of the machine building the request.
            TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
            // Each constructed request gets a new GUID, so two requests built from identical data
            // still carry different tokens.
            EchoToken = Guid.NewGuid().ToString();
            Version = "1.0";
            POS = new POS(siteminderId);
            RateAmountMessages = new RateAmountMessages(hotelId);
        }

        [XmlAttribute]
        public string Version { get; set; }
        [XmlAttribute]
        public string EchoToken { get; set; }
        [XmlAttribute]
        public string TimeStamp { get; set; }
        [XmlElement]
        public POS POS { get; set; }
        [XmlElement]
        public RateAmountMessages RateAmountMessages { get; set; }
    }

    [Serializable, XmlRoot]
    public class POS
    {
        /// <summary>
        /// Building the child here means an object made without arguments still has a full POS →
        /// Source → RequestorID chain, so reading through it does not hit null.
        /// </summary>
        public POS()
        {
            Source = new Source();
        }

        public POS(string siteminderId)
        {
            Source = new Source(siteminderId);
        }

        [XmlElement]
        public Source Source { get; set; }
    }
    [Serializable, XmlRoot]
    public class Source
    {
        public Source()
        {
            RequestorID = new RequestorID();
        }

        public Source(string siteminderId)
        {
            RequestorID = new RequestorID(siteminderId);
        }

        [XmlElement]
        public RequestorID RequestorID { get; set; }
    }
    [Serializable, XmlRoot]
    public class RequestorID
    {
        public RequestorID()
        {
        }

        public RequestorID(string siteminderId)
        {
            ID = siteminderId;
            // Type is set to this fixed literal only when an id is supplied; the parameterless
            // constructor leaves both attributes null, and both are then omitted.
            Type = "22";
        }

        [XmlAttribute]
        public string Type { get; set; }
        [XmlAttribute]
        public string ID { get; set; }
    }
    [Serializable, XmlRoot]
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
        /// The items are written as repeated RateAmountMessage siblings under RateAmountMessages,
        /// with no extra wrapper.
        /// </summary>
        [XmlElement]
        public List<RateAmountMessage> RateAmountMessage { get; set; }
    }
    [Serializable, XmlRoot]
    public class RateAmountMessage
    {
        public RateAmountMessage()
        {
            StatusApplicationControl = new StatusApplicationControl();
            Rates = new List<Rate>();
        }

        /// <summary>
        /// The category mapping becomes InvTypeCode and the rate mapping becomes RatePlanCode;
        /// Rates starts empty and is filled by the caller.
        /// </summary>
        public RateAmountMessage(string mappingCategory, string mappingRate)
        {
            StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate);
            Rates = new List<Rate>();
        }

        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; }
        /// <summary>
        /// XmlArray writes a Rates wrapper with one Rate child per item.
        /// </summary>
        [XmlArray, XmlArrayItem(typeof(Rate))]
        public List <Rate> Rates { get; set; }
    }
    [Serializable, XmlRoot]
    public class StatusApplicationControl
    {
        public StatusApplicationControl()
        {
        }

        public StatusApplicationControl(string mappingCategory, string mappingRate)
        {
            InvTypeCode = mappingCategory;
            RatePlanCode = mappingRate;
        }

        [XmlAttribute]
        public string InvTypeCode { get; set; }
        [XmlAttribute]
        public string RatePlanCode { get; set; }
    }
    [Serializable, XmlRoot]
    public class Rate
    {
        public Rate()
        {
            BaseByGuestAmts = new List<BaseByGuestAmt>();
        }

        /// <summary>
        /// Only Start, End and a single amount are set here; CurrencyCode and the weekday
        /// attributes stay null, so they are left out of the XML unless a caller assigns them.
        /// </summary>
        public Rate(DateOnly dateFrom, DateOnly dateTo, decimal price)
        {
            Start = dateFrom.ToString("yyyy-MM-dd");
            End = dateTo.ToString("yyyy-MM-dd");
            BaseByGuestAmts = new List<BaseByGuestAmt>
            {
             new BaseByGuestAmt(price)               
            };
        }

        [XmlAttribute]
        public string CurrencyCode { get; set; }
        [XmlAttribute]
        public string Start { get; set; }
        [XmlAttribute]
        public string End { get; set; }
        /// <summary>
        /// The weekday flags are plain strings with the names Mon through Sun as declared,
        /// including Weds and Thur. Each is written only when it is not null.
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
        /// <summary>
        /// If this is set to null, the BaseByGuestAmts wrapper is omitted entirely; an empty list
        /// still writes an empty wrapper element.
        /// </summary>
        [XmlArray, XmlArrayItem(typeof(BaseByGuestAmt))]
        public List <BaseByGuestAmt>? BaseByGuestAmts { get; set; }
    }
    [Serializable, XmlRoot]
    public class BaseByGuestAmt
    {
        public BaseByGuestAmt()
        {
        }

        public BaseByGuestAmt(decimal price)
        {
            AmountAfterTax = price;
        }

        /// <summary>
        /// A decimal is a value type, so this attribute is always written, as 0 when unset.
        /// XmlSerializer formats it invariantly and keeps its scale, so 120.50m is written as
        /// "120.50".
        /// </summary>
        [XmlAttribute]
        public decimal AmountAfterTax { get; set; }
    }
}
