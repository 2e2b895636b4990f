/*
 * Defines the XML shape of a namespaced availability-status notification that opens or closes
 * restrictions and sets stay lengths. The root constructor adds a local-time stamp, a new echo
 * token and version "1.0", then builds the POS → Source → RequestorID header and an
 * AvailStatusMessages container for one hotel code. Callers add one AvailStatusMessage per
 * room-type and rate-plan mapping and date range. They may attach a RestrictionStatus, a
 * LengthsOfStay list, or both; these stay null by default and are then omitted from the XML.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Siteminder;

public class RestrictionsDTO
{
    public RestrictionsDTO()
    {          
    }

    [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelAvailNotifRQ
    {
        public OTA_HotelAvailNotifRQ()
        {
            POS = new POS();
            AvailStatusMessages = new AvailStatusMessages();
        }

        public OTA_HotelAvailNotifRQ(string siteminderId, string hotelId)
        {
            // As with the rate message, the "zzz" offset makes the stamp depend on the local time
            // zone, and every instance gets a new GUID token.
            TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
            EchoToken = Guid.NewGuid().ToString();
            Version = "1.0";
            POS = new POS(siteminderId);
            AvailStatusMessages = new AvailStatusMessages(hotelId);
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
        public AvailStatusMessages AvailStatusMessages { get; set; }
    }

    [Serializable, XmlRoot]
    public class POS
    {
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
    [Serializable]
    [XmlRoot]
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
            // The fixed Type literal is set only together with an id; when it is unset, both
            // attributes are omitted.
            Type = "22";
        }

        [XmlAttribute]
        public string Type { get; set; }
        [XmlAttribute]
        public string ID { get; set; }
    }
    [Serializable, XmlRoot]
    public class AvailStatusMessages
    {
        public AvailStatusMessages()
        {
            AvailStatusMessage = new List<AvailStatusMessage>();
        }

        public AvailStatusMessages(string hotelId)
        {
            HotelCode = hotelId;
            AvailStatusMessage = new List<AvailStatusMessage>();
        }

        [XmlAttribute]
        public string HotelCode { get; set; }
        /// <summary>
        /// The messages are written as repeated AvailStatusMessage siblings, with no extra wrapper.
        /// </summary>
        [XmlElement]
        public List<AvailStatusMessage> AvailStatusMessage{ get; set; }
    }
    [Serializable, XmlRoot]
    public class AvailStatusMessage
    {
        public AvailStatusMessage()
        {
            StatusApplicationControl = new StatusApplicationControl();
        }

        /// <summary>
        /// Only the applicability window is set here; RestrictionStatus and LengthsOfStay stay null
        /// until a caller assigns them, so a bare message carries neither.
        /// </summary>
        public AvailStatusMessage(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate, dateFrom, dateTo);
        }

        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; }
        [XmlElement]
        public RestrictionStatus? RestrictionStatus { get; set; }
        /// <summary>
        /// XmlArray writes a LengthsOfStay wrapper with LengthOfStay children; when the list is
        /// null, the wrapper is not written.
        /// </summary>
        [XmlArray, XmlArrayItem(typeof(LengthOfStay))]
        public List<LengthOfStay>? LengthsOfStay { get; set; }
    }
    [Serializable, XmlRoot]
    public class StatusApplicationControl
    {
        public StatusApplicationControl()
        {
        }

        public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            InvTypeCode = mappingCategory;
            RatePlanCode = mappingRate;
            // Dates use the same zero-padded year-month-day format as the rate message, so both
            // message kinds express ranges alike.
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
        public string RatePlanCode { get; set; }
        /// <summary>
        /// The weekday flags are never set by the constructors, so they appear in the XML only when
        /// a caller assigns them.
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
    }
    [Serializable, XmlRoot]
    public class RestrictionStatus
    {
        public RestrictionStatus()
        {
        }

        public RestrictionStatus(string restriction, bool status)
        {
            // True means closed: RestrictionStatus(r, true) gives Status "Close" and false gives
            // "Open". The restriction text is passed through unchanged.
            Status = status ? "Close" : "Open";
            Restriction = restriction;
        }

        [XmlAttribute]
        public string Status { get; set; }
        [XmlAttribute]
        public string Restriction { get; set; }
    }
    [Serializable, XmlRoot]
    public class LengthOfStay
    {
        public LengthOfStay()
        {
        }

        public LengthOfStay(int time, string type)
        {
            // The type is compared case-insensitively, and a non-positive maximum is replaced by
            // 999. For example, ("SetMaxLOS", 0) gives Time "999", ("SetMinLOS", 0) keeps "0", and
            // ("SetMaxLOS", 5) keeps "5". A null type throws when ToLower is called.
            if (type.ToLower() == "setmaxlos" && time <= 0)
            {
                time = 999;
            }
            // The type is stored as the caller wrote it, so its original casing reaches the XML
            // even though the check above ignored case.
            MinMaxMessageType = type;
            Time = time.ToString();
        }
        
        [XmlAttribute]
        public string MinMaxMessageType { get; set; }
        [XmlAttribute]
        public string Time { get; set; }
    }
}
