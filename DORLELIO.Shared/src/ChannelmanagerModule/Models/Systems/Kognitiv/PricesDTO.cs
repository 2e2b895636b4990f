/*
 * Models an OTA hotel rate plan notification used to push prices. The root holds a POS block with
 * the sender identity and a RatePlans block for one hotel. Constructing the root with IP address,
 * user, password and hotel id builds the whole sender chain (Source, RequestorID, BookingChannel,
 * CompanyName) in one step and leaves an empty rate plan list. The caller then adds RatePlan
 * entries with Rate spans and fills per-guest base prices and extra-guest amounts on each Rate.
 * All types share one namespace, so child elements match the root.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kognitiv
{
    public class PricesDTO
    {
        public PricesDTO()
        {

        }

        /// <summary>
        /// XmlRoot sets no element name, so the root element takes the class name
        /// OTA_HotelRatePlanNotifRQ.
        /// </summary>
        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelRatePlanNotifRQ
        {
            /// <summary>
            /// The serializer uses this constructor. It prebuilds POS and RatePlans so neither is
            /// null, but leaves Version, EchoToken and the credentials unset.
            /// </summary>
            public OTA_HotelRatePlanNotifRQ()
            {
                POS = new POS();
                RatePlans = new RatePlans();
            }

            public OTA_HotelRatePlanNotifRQ(string ipAddress, string user, string password, string hotelId)
            {
                // Every request built this way sends Version 1.001. EchoToken is not set here, and
                // a null string attribute is omitted from the output.
                Version = "1.001";
                POS = new POS(ipAddress, user, password);
                RatePlans = new RatePlans(hotelId);
            }

            [XmlAttribute]
            public string EchoToken { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

            [XmlElement]
            public POS POS { get; set; }

            [XmlElement]
            public RatePlans RatePlans { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class POS
        {
            public POS()
            {
                Source = new Source();
            }

            public POS(string ipAddress, string user, string password)
            {
                Source = new Source(ipAddress, user, password);
            }

            [XmlElement]
            public Source Source { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class Source
        {
            public Source()
            {
                RequestorID = new RequestorID();
                BookingChannel = new BookingChannel();
            }

            public Source(string ipAddress, string user, string password)
            {
                // The caller's IP address is written as the TerminalID attribute of Source.
                TerminalID = ipAddress;
                RequestorID = new RequestorID(user, password);
                BookingChannel = new BookingChannel();
            }

            [XmlAttribute]
            public string TerminalID { get; set; }

            [XmlElement]
            public RequestorID RequestorID { get; set; }

            [XmlElement]
            public BookingChannel BookingChannel { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class RequestorID
        {
            public RequestorID()
            {

            }

            public RequestorID(string user, string password)
            {
                // The user name goes into the URL attribute and the password into MessagePassword,
                // and Type is fixed at 10.
                URL = user;
                Type = "10";
                // Each RequestorID gets a new random GUID, so two requests built from the same
                // credentials still differ in ID.
                ID = Guid.NewGuid().ToString();
                MessagePassword = password;
            }

            [XmlAttribute]
            public string URL { get; set; }

            [XmlAttribute]
            public string ID { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string MessagePassword { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class BookingChannel
        {
            public BookingChannel()
            {
                // Both Source constructors create this object, so every BookingChannel carries
                // Type 7 and a CompanyName whose code is Integration.
                Type = "7";
                CompanyName = new CompanyName();
            }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlElement]
            public CompanyName CompanyName { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class CompanyName
        {
            public CompanyName()
            {
                Code = "Integration";
            }

            [XmlAttribute]
            public string Code { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class RatePlans
        {
            public RatePlans()
            {
                RatePlan = new List<RatePlan>();
            }

            public RatePlans(string hotelId)
            {
                HotelCode = hotelId;
                RatePlan = new List<RatePlan>();
            }

            [XmlAttribute]
            public string HotelCode { get; set; }

            /// <summary>
            /// XmlElement on a list writes each entry as a repeated RatePlan element directly under
            /// RatePlans, with no extra wrapper.
            /// </summary>
            [XmlElement]
            public List<RatePlan> RatePlan { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class RatePlan
        {
            public RatePlan()
            {
                Rates = new List<Rate>();
            }

            public RatePlan(string mapping, string type)
            {
                RatePlanNotifType = type;
                // The type argument becomes RatePlanNotifType and the mapping becomes
                // RatePlanCode, while RatePlanType is always 5.
                RatePlanType = "5";
                RatePlanCode = mapping;
                Rates = new List<Rate>();
            }

            [XmlAttribute]
            public string RatePlanNotifType { get; set; }
            /// <summary>
            /// No constructor sets this attribute, so it is written only if a caller assigns it.
            /// </summary>
            [XmlAttribute]
            public string AdditionalGuestAmtUpdateType { get; set; }

            [XmlAttribute]
            public string RatePlanType { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }

            /// <summary>
            /// XmlArray wraps the items in a Rates element, with each item written as a child named
            /// Rate.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Rate))]
            public List<Rate> Rates { get; set; }
        }


        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class Rate
        {
            public Rate()
            {
            }

            /// <summary>
            /// This constructor sets only the span and the inventory code. The weekday attributes
            /// and Duration stay null and are omitted. Both amount lists also stay null and produce
            /// no element, so a caller must assign a list before adding amounts.
            /// </summary>
            public Rate(string mapping, DateOnly dateFrom, DateOnly dateTo)
            {
                InvTypeCode = mapping;
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlAttribute]
            public string InvTypeCode { get; set; }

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
            public string Duration { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(BaseByGuestAmt))]
            public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(AdditionalGuestAmount))]
            public List<AdditionalGuestAmount> AdditionalGuestAmounts { get; set; }


        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class BaseByGuestAmt
        {
            public BaseByGuestAmt()
            {

            }

            public BaseByGuestAmt(decimal price, int occupancy)
            {
                // The decimal price is converted to double for the attribute. A value such as
                // 89.90m is therefore written as 89.9, because trailing zeros are not kept.
                AmountAfterTax = Convert.ToDouble(price);
                NumberOfGuests = occupancy;
            }

            [XmlAttribute]
            public double AmountAfterTax { get; set; }

            [XmlAttribute]
            public int NumberOfGuests { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class AdditionalGuestAmount
        {
            public AdditionalGuestAmount()
            {

            }

            public AdditionalGuestAmount(decimal price, int age)
            {
                Amount = Convert.ToDouble(price);
                // The guest's age is offset by 100 to form AgeQualifyingCode. For example, age 7
                // gives 107 and age 0 gives 100.
                AgeQualifyingCode = 100 + age;
            }

            [XmlAttribute]
            public double Amount { get; set; }

            [XmlAttribute]
            public int AgeQualifyingCode { get; set; }
        }
    }
}
