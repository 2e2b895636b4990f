/*
 * Builds the XML request that pushes room availability to the channel system as an
 * OTA_HotelAvailNotifRQ document, with XmlSerializer turning the nested types into elements and
 * attributes. The parameterized constructors chain downward: the root constructor passes the
 * address and credentials into POS, which passes them on to Source and RequestorID, and it passes
 * the hotel id into AvailStatusMessages. The caller then fills the AvailStatusMessage list with
 * one entry per room mapping and date range before serializing. Each type also has the public
 * parameterless constructor XmlSerializer requires, which leaves the request-specific attributes
 * null so they are omitted from the output.
 */
#region

using System.Xml.Serialization;

#endregion

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kognitiv;

/// <summary>
/// Holds no state of its own and only groups the nested types, which callers name through it, e.g.
/// AvailabilitiesDTO.OTA_HotelAvailNotifRQ.
/// </summary>
public class AvailabilitiesDTO
{

    #region Methods

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelAvailNotifRQ
    {
        /// <summary>
        /// XmlSerializer requires this constructor. It still creates an empty POS and
        /// AvailStatusMessages so those children are never null, but Version and TimeStamp stay
        /// null.
        /// </summary>
        public OTA_HotelAvailNotifRQ()
        {
            this.POS = new POS();

            this.AvailStatusMessages = new AvailStatusMessages();
        }

        public OTA_HotelAvailNotifRQ(string ipAddress,
                                     string user,
                                     string password,
                                     string hotelId)
        {
            // The round-trip "o" format of a UTC time keeps fractional seconds and ends in Z. It
            // is taken when the object is built, not when it is serialized, so a request held back
            // carries its construction time.
            TimeStamp = DateTime.UtcNow.ToString("o");

            Version = "1.001";

            // The address becomes Source's TerminalID, and the user and password go on into
            // RequestorID.
            this.POS = new POS(ipAddress,
                               user,
                               password);

            // Starts with an empty message list, so serializing before any entries are added
            // yields an AvailStatusMessages element with only its HotelCode attribute.
            this.AvailStatusMessages = new AvailStatusMessages(hotelId);
        }

        #region Properties

        [XmlAttribute]
        public string Version
        {
            get;
            set;
        }

        [XmlAttribute]
        public string TimeStamp
        {
            get;
            set;
        }

        [XmlElement]
        public POS POS
        {
            get;
            set;
        }

        [XmlElement]
        public AvailStatusMessages AvailStatusMessages
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class POS
    {
        public POS()
        {
            this.Source = new Source();
        }

        public POS(string ipAddress,
                   string user,
                   string password)
        {
            this.Source = new Source(ipAddress,
                                     user,
                                     password);
        }

        #region Properties

        [XmlElement]
        public Source Source
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class Source
    {
        public Source()
        {
            this.RequestorID = new RequestorID();

            this.BookingChannel = new BookingChannel();
        }

        public Source(string ipAddress,
                      string user,
                      string password)
        {
            // The IP address passed down from the root constructor is sent as the TerminalID
            // attribute, and a null address drops the attribute.
            TerminalID = ipAddress;

            this.RequestorID = new RequestorID(user,
                                               password);

            // BookingChannel has no parameterized constructor, so its fixed Type and CompanyName
            // apply to every request built here.
            this.BookingChannel = new BookingChannel();
        }

        #region Properties

        [XmlAttribute]
        public string TerminalID
        {
            get;
            set;
        }

        [XmlElement]
        public RequestorID RequestorID
        {
            get;
            set;
        }

        [XmlElement]
        public BookingChannel BookingChannel
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RequestorID
    {
        public RequestorID() { }

        public RequestorID(string user,
                           string password)
        {
            // The user name is carried in the URL attribute, not in ID, which is generated below.
            URL = user;

            Type = "10";

            // A fresh GUID is created on each construction, so repeated requests with the same
            // credentials still get different IDs.
            ID = Guid.NewGuid().ToString();

            MessagePassword = password;
        }

        #region Properties

        [XmlAttribute]
        public string URL
        {
            get;
            set;
        }

        [XmlAttribute]
        public string ID
        {
            get;
            set;
        }

        [XmlAttribute]
        public string Type
        {
            get;
            set;
        }

        [XmlAttribute]
        public string MessagePassword
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BookingChannel
    {
        public BookingChannel()
        {
            // These fixed values come from the only constructor, and deserializing replaces them
            // only when the XML carries the matching attributes.
            Type = "7";

            this.CompanyName = new CompanyName();
        }

        #region Properties

        [XmlAttribute]
        public string Type
        {
            get;
            set;
        }

        [XmlElement]
        public CompanyName CompanyName
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CompanyName
    {
        public CompanyName()
        {
            Code = "Integration";
        }

        #region Properties

        [XmlAttribute]
        public string Code
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class AvailStatusMessages
    {
        public AvailStatusMessages()
        {
            this.AvailStatusMessage = new List<AvailStatusMessage>();
        }

        public AvailStatusMessages(string hotelId)
        {
            HotelCode = hotelId;

            this.AvailStatusMessage = new List<AvailStatusMessage>();
        }

        #region Properties

        [XmlAttribute]
        public string HotelCode
        {
            get;
            set;
        }

        /// <summary>
        /// XmlElement on a list makes each entry a sibling AvailStatusMessage element directly
        /// under AvailStatusMessages with no extra wrapper, and an empty list emits none.
        /// </summary>
        [XmlElement]
        public List<AvailStatusMessage> AvailStatusMessage
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class AvailStatusMessage
    {
        public AvailStatusMessage()
        {
            this.StatusApplicationControl = new StatusApplicationControl();
        }

        public AvailStatusMessage(int         availability,
                                  string      mapping,
                                  DateOnly    dateFrom,
                                  DateOnly    dateTo)
        {
            // The count is sent as a string attribute, e.g. an availability of 5 becomes "5".
            BookingLimit = availability.ToString();

            this.StatusApplicationControl = new StatusApplicationControl(mapping,
                                                                         dateFrom,
                                                                         dateTo);
        }

        #region Properties

        [XmlAttribute]
        public string BookingLimit
        {
            get;
            set;
        }

        [XmlElement]
        public StatusApplicationControl StatusApplicationControl
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControl
    {
        public StatusApplicationControl() { }

        public StatusApplicationControl(string   mapping,
                                        DateOnly dateFrom,
                                        DateOnly dateTo)
        {
            InvTypeCode = mapping;

            // Start and End are fixed-width yyyy-MM-dd strings, and single-digit months and days
            // get a leading zero.
            Start = dateFrom.ToString("yyyy-MM-dd");

            End = dateTo.ToString("yyyy-MM-dd");
        }

        #region Properties

        [XmlAttribute]
        public string Start
        {
            get;
            set;
        }

        [XmlAttribute]
        public string End
        {
            get;
            set;
        }

        [XmlAttribute]
        public string InvTypeCode
        {
            get;
            set;
        }

        #endregion
    }

    #endregion
}
