/*
 * Builds the XML request that reports room availability counts per inventory code and date range,
 * shaped for XmlSerializer. A caller creates OTA_HotelInvCountNotifRQ with an agent duty code and
 * hotel id, and that value passes down through POS and Source into RequestorID. The caller then
 * adds one Inventory per mapping and range, and each Inventory makes its own
 * StatusApplicationControl and exactly one InvCount. The parameterless constructors let the
 * serializer create objects and leave attributes unset.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kurzurlaub;

public class AvailabilitiesDTO{

    #region Availabilities
    [Serializable]
    [XmlRoot]
    public class OTA_HotelInvCountNotifRQ
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one still builds an empty
        /// POS, Source and RequestorID chain, so those elements are written while their null
        /// attributes are left out.
        /// </summary>
        public OTA_HotelInvCountNotifRQ()
        {
            Inventories = new List<Inventory>();
            POS = new POS();
        }
        /// <summary>
        /// Inventories starts empty. If the caller adds nothing, the Inventories wrapper element is
        /// written with no Inventory children.
        /// </summary>
        public OTA_HotelInvCountNotifRQ(string agentDutyCode, string hotelId)
        {
            Inventories = new List<Inventory>();
            POS = new POS(agentDutyCode, hotelId);
        }

        [XmlElement]
        public POS POS {get;set;}

        [XmlArray]
        [XmlArrayItem(typeof(Inventory))]
        public List<Inventory>? Inventories {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class POS
    {
        public POS()
        {
            Source = new Source();
        }
        public POS(string agentDutyCode, string hotelId)
        {
            Source = new Source(agentDutyCode, hotelId);
        }
        [XmlElement]
        public Source Source {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Source
    {
        public Source()
        {
            RequestorID = new RequestorID();
        }
        public Source(string agentDutyCode, string hotelId)
        {
            AgentDutyCode = agentDutyCode;
            RequestorID = new RequestorID(hotelId);
        }

        [XmlAttribute]
        public string? AgentDutyCode {get;set;}
        [XmlElement]
        public RequestorID? RequestorID {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RequestorID
    {
        public RequestorID()
        {
            
        }

        /// <summary>
        /// ID and Type are set only here. With the parameterless constructor both stay null and
        /// neither attribute appears in the XML.
        /// </summary>
        public RequestorID(string hotelId)
        {
            ID = hotelId;
            Type = "4";
        }

        [XmlAttribute]
        public string? ID {get;set;}
        [XmlAttribute]
        public string? Type {get;set;}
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
        /// A whole range gets one availability figure. To send a different count per day, use one
        /// Inventory per day, because the list here always holds exactly one InvCount.
        /// </summary>
        public Inventory(string mapping, int availability, DateOnly dateFrom, DateOnly dateTo)
        {
            StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
            InvCounts = new List<InvCount>(){new InvCount(availability)};
        }

        [XmlElement]
        public StatusApplicationControl StatusApplicationControl {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(InvCount))]
        public List<InvCount> InvCounts {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class StatusApplicationControl
    {

        public StatusApplicationControl()
        {
            
        }

        /// <summary>
        /// The custom pattern yyyy-MM-dd zero-pads month and day to two digits. dateFrom is not
        /// compared with dateTo, so the caller is responsible for their order.
        /// </summary>
        public StatusApplicationControl(string mapping, DateOnly dateFrom, DateOnly dateTo)
        {
            InvTypeCode = mapping;
            Start = dateFrom.ToString("yyyy-MM-dd");
            End = dateTo.ToString("yyyy-MM-dd");
        }
        [XmlAttribute]
        public string InvTypeCode {get;set;}
        [XmlAttribute]
        public string Start {get;set;}
        [XmlAttribute]
        public string End {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class InvCount
    {

        public InvCount()
        {
            
        }

        /// <summary>
        /// Every count built this way has CountType 1. availability is written unchanged, with no
        /// range check, so zero or negative values pass through.
        /// </summary>
        public InvCount(int availability)
        {
            Count = availability;
            CountType = 1;
        }

        [XmlAttribute]
        public int Count {get;set;}
        [XmlAttribute]
        public int CountType {get;set;}
    }
    #endregion
}
