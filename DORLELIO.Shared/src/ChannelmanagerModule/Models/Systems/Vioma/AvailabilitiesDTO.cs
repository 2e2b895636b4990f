/*
 * Builds the XML body of an OTA hotel inventory count notification request for XmlSerializer. The
 * root is created with a hotel id, which becomes the HotelCode of its Inventories element. Callers
 * then add one Inventory per mapped code and date range. Each Inventory carries one
 * StatusApplicationControl with the code and dates, and one InvCount with the availability. Each
 * class keeps a public parameterless constructor because XmlSerializer needs one to create
 * instances.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Vioma;
public class AvailabilitiesDTO
{
    public AvailabilitiesDTO()
    {

    }
    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelInvCountNotifRQ
    {
        public OTA_HotelInvCountNotifRQ()
        {
            Inventories = new Inventories();
        }
        /// <summary>
        /// Stamps TimeStamp and EchoToken with the current UTC time in round-trip "o" format, using
        /// two separate reads, sets the Version text, and starts with an empty inventory list.
        /// </summary>
        public OTA_HotelInvCountNotifRQ(string hotelId)
        {
            TimeStamp = DateTime.UtcNow.ToString("o");
            EchoToken = DateTime.UtcNow.ToString("o");
            Version = "3.000";
            Inventories = new Inventories(hotelId);
        }
        [XmlAttribute]
        public string TimeStamp { get; set; }
        [XmlAttribute]
        public string EchoToken { get; set; }
        [XmlAttribute]
        public string Version { get; set; }
        [XmlElement]
        public Inventories Inventories { get; set; }

    }

    [Serializable]
    [XmlRoot]
    public class Inventories
    {
        public Inventories()
        {
            Inventory = new List<Inventory>();
        }
        public Inventories(string hotelId)
        {
            HotelCode = hotelId;
            Inventory = new List<Inventory>();
        }
        [XmlAttribute]
        public string HotelCode { get; set; }
        /// <summary>
        /// Without an XmlArray wrapper, each list item is written as a repeated Inventory element
        /// directly inside Inventories.
        /// </summary>
        [XmlElement]
        public List<Inventory> Inventory { get; set; }

    }

    [Serializable]
    [XmlRoot]
    public class Inventory
    {
        public Inventory()
        {
            StatusApplicationControl = new StatusApplicationControl();
            InvCounts = new List<InvCount>();
        }
        /// <summary>
        /// Builds an entry with exactly one count; for example, mapping "A1" with availability 3
        /// gives InvTypeCode "A1" and Count "3".
        /// </summary>
        public Inventory(string mapping, int availability, DateOnly dateFrom, DateOnly dateTo)
        {
            StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
            InvCounts = new List<InvCount>();
            InvCounts.Add(new InvCount(availability));
        }

        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; }
        /// <summary>
        /// XmlArray wraps the counts in an InvCounts element holding one InvCount child per list
        /// item.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(InvCount))]
        public List<InvCount> InvCounts { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class StatusApplicationControl
    {
        public StatusApplicationControl()
        {
        }
        public StatusApplicationControl(string mapping, DateOnly dateFrom, DateOnly dateTo)
        {
            InvTypeCode = mapping;
            // Dates are written as a four-digit year followed by a two-digit month and day, joined
            // by hyphens.
            Start = dateFrom.ToString("yyyy-MM-dd");
            End = dateTo.ToString("yyyy-MM-dd");
        }
        [XmlAttribute]
        public string Start { get; set; } // <-- Set this when creating our StatusApplicationControlObject

        [XmlAttribute]
        public string End { get; set; } // <-- Set this when creating our StatusApplicationControlObject

        [XmlAttribute]
        public string InvTypeCode { get; set; } // <-- Set this when creating our StatusApplicationControlObject
    }

    [Serializable]
    [XmlRoot]
    public class InvCount
    {
        public InvCount()
        {
        }
        /// <summary>
        /// Count is the availability as text, so 12 gives "12"; CountType is set to the same fixed
        /// string for every count built this way.
        /// </summary>
        public InvCount(int availability)
        {
            Count = availability.ToString();
            CountType = "2";
        }

        [XmlAttribute]
        public string CountType { get; set; }

        [XmlAttribute]
        public string Count { get; set; }
    }

}
