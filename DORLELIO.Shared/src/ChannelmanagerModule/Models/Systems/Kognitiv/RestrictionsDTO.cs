/*
 * Models the same OTA rate plan notification as the price message, but for stay restrictions. Here
 * each Rate span carries either an open/close RestrictionStatus or a minimum or maximum length of
 * stay instead of amounts. The root constructor builds the sender block and an empty RatePlans
 * list for the hotel. The caller adds RatePlan entries and picks one Rate constructor per span,
 * and that choice decides which attributes or child element appear. Values left unset are null and
 * are therefore left out of the XML.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kognitiv
{
    public class RestrictionsDTO
    {
        public RestrictionsDTO()
        {
        }

        /// <summary>
        /// This nested copy is separate from the price type. A serializer built for it uses the
        /// restriction Rate below, with no amount lists.
        /// </summary>
        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelRatePlanNotifRQ
        {
            public OTA_HotelRatePlanNotifRQ()
            {
                POS = new POS();
                RatePlans = new RatePlans();
            }

            public OTA_HotelRatePlanNotifRQ(string ipAddress, string user, string password, string hotelId)
            {
                // Version is fixed at 1.001, the same as in the price message.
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
                URL = user;
                Type = "10";
                // A new GUID is created for every RequestorID, so each message gets its own ID.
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
                // Whichever Source constructor ran, the BookingChannel carries Type 7 and a
                // CompanyName with code Integration.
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
                // RatePlanType is always 5. Unlike the price RatePlan, this type has no
                // AdditionalGuestAmtUpdateType attribute.
                RatePlanType = "5";
                RatePlanCode = mapping;
                Rates = new List<Rate>();
            }

            [XmlAttribute]
            public string RatePlanNotifType { get; set; }

            [XmlAttribute]
            public string RatePlanType { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }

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
            /// Span only, with no restriction fields, so the Rate is written with just Start, End
            /// and InvTypeCode.
            /// </summary>
            public Rate(string mapping, DateOnly dateFrom, DateOnly dateTo)
            {
                InvTypeCode = mapping;
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
            }

            public Rate(string mapping, DateOnly dateFrom, DateOnly dateTo, string restriction, bool status)
            {
                InvTypeCode = mapping;
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
                // The restriction text is passed through unchanged, and status true becomes Close
                // while false becomes Open.
                RestrictionStatus = new RestrictionStatus(restriction, status);
            }

            public Rate(string mapping, DateOnly dateFrom, DateOnly dateTo, int time, string type)
            {
                InvTypeCode = mapping;
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");

                // The type is lower-cased before comparing, so Min or Max also match. Any other
                // value sets neither MinLOS nor MaxLOS, and the Rate keeps only its span. A null
                // type throws here.
                if (type.ToLower() == "min")
                {
                    // The minimum is sent as given, including 0.
                    MinLOS = time.ToString();
                }
                else if (type.ToLower() == "max")
                {
                    // im Kognitiv sind 999 Nächte das Maximum
                    // angegebene 0 Nächte würden keinen Max-LOS senden und 999 Nächte setzen. Wir müssen ihn einfach auf 999 erhöhen
                    if (time == 0)
                    {
                        // For example, 0 becomes MaxLOS 999, while a value such as 14 is sent
                        // unchanged.
                        time = 999;
                    }

                    // A single constructor call sets at most one of MinLOS and MaxLOS, so a span
                    // needing both takes two Rate entries.
                    MaxLOS = time.ToString();
                }
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlAttribute]
            public string InvTypeCode { get; set; }

            [XmlAttribute]
            public string? MinLOS { get; set; }

            [XmlAttribute]
            public string MaxLOS { get; set; }

            /// <summary>
            /// The span-only and length-of-stay constructors leave this null, and then no
            /// RestrictionStatus element is written.
            /// </summary>
            [XmlElement]
            public RestrictionStatus RestrictionStatus { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class RestrictionStatus
        {
            public RestrictionStatus()
            {
            }

            public RestrictionStatus(string restriction, bool status)
            {
                Restriction = restriction;
                Status = status ? "Close" : "Open";
            }

            [XmlAttribute]
            public string Restriction { get; set; }

            [XmlAttribute]
            public string Status { get; set; }
        }
    }
}
