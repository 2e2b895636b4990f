/*
 * Builds the object tree that XmlSerializer turns into an inventory-count notification: a root
 * with timestamp, target and version, a POS/Source pair holding the username, and an Inventories
 * element for one hotel. The argument constructors pass values down the chain, from the root to
 * POS to Source and from the root to Inventories. The Inventory and InvCount lists start empty, so
 * entries must be added before serializing for the message to carry any counts. The parameterless
 * constructors let XmlSerializer create each type and still leave child objects and lists
 * non-null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Feratel;

public class AvailabilitiesDTO
{
    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelInvCountNotifRQ
    {
        /// <summary>
        /// XmlSerializer needs this parameterless form. It leaves the attributes null, so they are
        /// omitted from the output, but it creates POS and Inventories so code walking the tree
        /// does not meet null children.
        /// </summary>
        public OTA_HotelInvCountNotifRQ()
        {
            POS = new POS();
            Inventories = new Inventories();
        }

        public OTA_HotelInvCountNotifRQ(string environment, string feratelUsername, string hotelId)
        {
            // The "o" format gives an ISO 8601 round-trip string ending in Z, because UtcNow has
            // Kind Utc.
            TimeStamp = DateTime.UtcNow.ToString("o");
            // Only "TEST" in any letter case selects Test, and any other value falls to
            // Production. A null environment throws NullReferenceException at ToUpper.
            Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
            Version = "1.0";
            PrimaryLangID = "en";
            POS = new POS(feratelUsername);
            Inventories = new Inventories(hotelId);
        }

        [XmlAttribute]
        public string TimeStamp { get; set; }
        [XmlAttribute]
        public string Target { get; set; }
        [XmlAttribute]
        public string Version { get; set; }
        [XmlAttribute]
        public string PrimaryLangID { get; set; }
        [XmlElement]
        public POS POS { get; set; }
        [XmlElement]
        public Inventories Inventories { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class POS
    {
        public POS()
        {
            Source = new Source();
        }

        public POS(string feratelUsername)
        {
            Source = new Source(feratelUsername);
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
        }
        public Source(string feratelUsername)
        {
            AgentDutyCode = feratelUsername;
        }

        [XmlAttribute]
        public string AgentDutyCode { get; set; }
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
        /// XmlElement on a list writes each Inventory as a repeated element directly under
        /// Inventories, with no wrapper element.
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
        /// The mapping string becomes the InvCode of this date range. InvCounts starts empty and
        /// has to be filled for the range to carry a count.
        /// </summary>
        public Inventory(string mapping, DateOnly dateFrom, DateOnly dateTo)
        {
            StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
            InvCounts = new List<InvCount>();
        }
        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; }
        /// <summary>
        /// XmlArray puts an InvCounts wrapper element around the InvCount items, unlike the flat
        /// Inventory list.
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
            // IsRoom here and CountType in InvCount are fixed values set only by the argument
            // constructors; the parameterless ones leave them null.
            IsRoom = "1";
            InvCode = mapping;
            Start = dateFrom.ToString("yyyy-MM-dd");
            // End is one day past dateTo: dateFrom on the 1st and dateTo on the 3rd give Start the
            // 1st and End the 4th. A dateTo of DateOnly.MaxValue makes AddDays throw
            // ArgumentOutOfRangeException.
            End = dateTo.AddDays(1).ToString("yyyy-MM-dd");
        }

        [XmlAttribute]
        public string Start { get; set; }
        [XmlAttribute]
        public string End { get; set; }
        [XmlAttribute]
        public string InvCode { get; set; }
        [XmlAttribute]
        public string IsRoom { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class InvCount
    {
        public InvCount()
        {
        }

        public InvCount(int availability)
        {
            // The count is written as the integer's text with no range check, so zero or a
            // negative value passes through unchanged.
            Count = availability.ToString();
            CountType = "2";
        }
        [XmlAttribute]
        public string CountType { get; set; }
        [XmlAttribute]
        public string Count { get; set; }
    }
}
