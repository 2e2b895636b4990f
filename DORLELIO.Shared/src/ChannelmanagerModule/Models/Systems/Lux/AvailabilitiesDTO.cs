/*
 * Defines the XML shape of an inventory-count request that carries one availability number per
 * room-type mapping and date range. The root constructor takes an agent duty code, a requestor id
 * and a hotel code. From these it builds the POS → Source → RequestorID header and an Inventories
 * element with an empty list. Callers then add Inventory entries, each with exactly one count. The
 * parameterless constructors leave every child null, so an object built that way serializes
 * without those elements, because XmlSerializer omits null members.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Lux;

public class AvailabilitiesDTO
{
    public AvailabilitiesDTO()
    {
    }

    /// <summary>
    /// No namespace is given on this root, so the root and its child elements are written
    /// unqualified.
    /// </summary>
    [Serializable, XmlRoot]
    public class OTA_HotelInvCountNotifRQ
    {
        public OTA_HotelInvCountNotifRQ()
        {
        }

        /// <summary>
        /// A single call builds the whole header chain and an empty inventory list, so only
        /// Inventory entries remain to be added.
        /// </summary>
        public OTA_HotelInvCountNotifRQ(string agentDutyCode, string id, string hotelId)
        {
            POS = new POS(agentDutyCode, id);
            Inventories = new Inventories(hotelId);
        }

        [XmlElement]
        public POS POS { get; set; }
        [XmlElement]
        public Inventories Inventories { get; set; }
    }

    [Serializable, XmlRoot]
    public class POS
    {
        public POS()
        {
        }

        public POS(string agentDutyCode, string id)
        {
            Source = new Source(agentDutyCode, id);
        }

        [XmlElement]
        public Source Source { get; set; }
    }
    [Serializable, XmlRoot]
    public class Source
    {

        public Source()
        {
        }

        public Source(string agentDutyCode, string id)
        {
            AgentDutyCode = agentDutyCode;
            RequestorID = new RequestorID(id);
        }

        [XmlAttribute]
        public string AgentDutyCode { get; set; }
        [XmlElement]
        public RequestorID RequestorID { get; set; }
    }
    [Serializable, XmlRoot]
    public class RequestorID
    {
        public RequestorID()
        {
        }
        public RequestorID(string id)
        {
            ID = id;
        }

        [XmlAttribute]
        public string ID { get; set; }
    }
    [Serializable, XmlRoot]
    public class Inventories
    {
        public Inventories()
        {
        }

        /// <summary>
        /// The list is created here only; an Inventories made with the parameterless constructor
        /// has a null list, and calling Add on it throws.
        /// </summary>
        public Inventories(string hotelId)
        {
            HotelCode = hotelId;
            Inventory = new List <Inventory>();
        }

        [XmlAttribute]
        public string HotelCode { get; set; }
        /// <summary>
        /// XmlElement on a list writes each item as a repeated Inventory element directly under
        /// Inventories, with no wrapping element.
        /// </summary>
        [XmlElement]
        public List <Inventory> Inventory { get; set; }      
    }

    [Serializable, XmlRoot]
    public class Inventory
    {
        public Inventory()
        {          
        }

        /// <summary>
        /// Each inventory holds a single InvCount, so one entry covers one mapping, one date range
        /// and one availability figure.
        /// </summary>
        public Inventory(string locatorId, string mapping, DateOnly dateFrom, DateOnly dateTo, int availability)
        {
            LocatorID = locatorId;
            StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
            InvCounts = new List <InvCount>
            {
                new InvCount(availability)
            };
        }

        [XmlAttribute]
        public string LocatorID { get; set; }
        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; }
        /// <summary>
        /// XmlArray writes a wrapping InvCounts element with one InvCount child per item, unlike
        /// the flat Inventory list.
        /// </summary>
        [XmlArray, XmlArrayItem(typeof(InvCount))]
        public List <InvCount> InvCounts { get; set; }

    }
    [Serializable, XmlRoot]
    public class StatusApplicationControl
    {

        public StatusApplicationControl()
        {
        }

        public StatusApplicationControl(string mapping, DateOnly dateFrom, DateOnly dateTo)
        {
            // The custom format writes a four-digit year, two-digit month and two-digit day joined
            // by hyphens, with zero padding.
            Start = dateFrom.ToString("yyyy-MM-dd");
            End = dateTo.ToString("yyyy-MM-dd");
            InvTypeCode = mapping;
        }

        [XmlAttribute]
        public string Start { get; set; }
        [XmlAttribute]
        public string End { get; set; }
        [XmlAttribute]
        public string InvTypeCode { get; set; }
    }
    [Serializable, XmlRoot]
    public class InvCount
    {
        public InvCount()
        {
        }

        public InvCount(int availability)
        {
            // The number is converted to text as is: negative or zero values are not clamped or
            // rejected here.
            Count = availability.ToString();
        }

        [XmlAttribute]
        public string Count { get; set; }
    }
}
