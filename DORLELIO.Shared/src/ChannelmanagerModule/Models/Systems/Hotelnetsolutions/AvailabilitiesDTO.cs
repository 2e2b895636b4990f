/*
 * Builds the OTA_HotelInvCountNotifRQ XML request that sends room-count updates, as nested classes
 * shaped for XmlSerializer. The four-argument root constructor fills the credentials down through
 * POS, Source and RequestorID, and sets the hotel code on Inventories. The caller then adds one
 * Inventory per category and date range to Inventories.Inventory. Each Inventory carries the
 * category code, start and end dates, and a single count. The parameterless constructors let
 * XmlSerializer create the objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Hotelnetsolutions;

/// <summary>
/// Only a container for the nested request classes; it has no members of its own.
/// </summary>
public class AvailabilitiesDTO
{
    [Serializable()]
    [XmlRoot()]
    public class OTA_HotelInvCountNotifRQ
    {
        [XmlAttribute()]
        public string Version { get; set; }

        [XmlAttribute()]
        public string TimeStamp { get; set; }

        [XmlAttribute()]
        public string Target { get; set; }

        [XmlAttribute()]
        public string PrimaryLangID { get; set; }

        [XmlElement()]
        public POS POS { get; set; }

        [XmlElement()]
        public Inventories Inventories { get; set; }
        /// <summary>
        /// Creates empty POS and Inventories so a deserialized or hand-filled request has non-null
        /// children. Version, TimeStamp and PrimaryLangID stay null here.
        /// </summary>
        public OTA_HotelInvCountNotifRQ()
        {
            POS = new POS();
            Inventories = new Inventories();
        }

        public OTA_HotelInvCountNotifRQ(string id, string name, string user, string password)
        {
            Version = "1.0";
            // Uses local time with a literal T and no offset, for example 2024-01-12T09:05:00.
            // Target is never set, so XmlSerializer leaves that null attribute out.
            TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            PrimaryLangID = "en";
            POS = new POS(id: id, name: name, user: user, password: password);
            Inventories = new Inventories(user: user);

        }
    }

    [Serializable()]
    [XmlRoot()]
    public class POS
    {
        [XmlElement()]
        public Source Source { get; set; }

        public POS()
        {
            Source = new Source();
        }

        public POS(string id, string name, string user, string password)
        {
            Source = new Source(id: id, name: name, user: user, password: password);
        }
    }

    [Serializable()]
    [XmlRoot()]
    public class Source
    {
        [XmlAttribute()]
        public string AgentSine { get; set; }

        [XmlAttribute()]
        public string AgentDutyCode { get; set; }

        [XmlAttribute()]
        public string HotelCode { get; set; }

        [XmlElement()]
        public RequestorID RequestorID { get; set; }

        public Source()
        {
            RequestorID = new RequestorID();
        }

        /// <summary>
        /// The same user value fills AgentSine and HotelCode. The password fills AgentDutyCode here
        /// and MessagePassword in RequestorID, so it appears twice in the XML.
        /// </summary>
        public Source(string id, string name, string user, string password)
        {
            AgentSine = user;
            AgentDutyCode = password;                
            HotelCode = user;
            RequestorID = new RequestorID(id, name, password);
        }
    }

    [Serializable()]
    [XmlRoot()]
    public class RequestorID
    {
        [XmlAttribute()]
        public string ID { get; set; }

        [XmlAttribute()]
        public string Name { get; set; }

        [XmlAttribute()]
        public string MessagePassword { get; set; }
        public RequestorID()
        {
        }

        public RequestorID(string id, string name, string password)
        {
            ID = id;
            Name = name;
            MessagePassword = password;
        }
    }

    [Serializable()]
    [XmlRoot()]
    public class Inventories
    {
        [XmlAttribute()]
        public string HotelCode { get; set; }

        /// <summary>
        /// With XmlElement and no array wrapper, each list item is written as a repeated Inventory
        /// element directly under Inventories.
        /// </summary>
        [XmlElement()]
        public List<Inventory> Inventory { get; set; }

        public Inventories()
        {
            Inventory = new List<Inventory>();
        }

        public Inventories(string user)
        {
             HotelCode = user;
             Inventory = new List<Inventory>();

        }
    }
    

    [Serializable()]
    [XmlRoot()]
    public class Inventory
    {
        [XmlElement()]
        public StatusApplicationControl StatusApplicationControl { get; set; }

        /// <summary>
        /// XmlArray wraps the items in an InvCounts element holding InvCount children.
        /// </summary>
        [XmlArray(),
        XmlArrayItem(typeof(InvCount))]
        public List<InvCount> InvCounts { get; set; }

        /// <summary>
        /// Leaves InvCounts null, so an Inventory built this way writes no InvCounts element unless
        /// the caller sets the list.
        /// </summary>
        public Inventory()
        {
            StatusApplicationControl = new StatusApplicationControl();
        }

        /// <summary>
        /// Always produces exactly one InvCount. A date range of 2024-01-12 to 2024-01-15 with
        /// availability 5 sends Start="2024-01-12", End="2024-01-15" and Count="5".
        /// </summary>
        public Inventory(string mappingCategory, DateOnly dateFrom, DateOnly dateTo, int availability)
        {
            StatusApplicationControl  =new StatusApplicationControl(mappingCategory, dateFrom, dateTo);
            InvCounts = new List<InvCount> { new InvCount(availability) };
        }
    }

    [Serializable()]
    [XmlRoot()]
    public class StatusApplicationControl
    {
        [XmlAttribute()]
        public string InvCode { get; set; }

        [XmlAttribute()]
        public string Start { get; set; }

        [XmlAttribute()]
        public string End { get; set; }
        public StatusApplicationControl()
        {
        }

        /// <summary>
        /// DateOnly gives dates as year-month-day strings with no time part. The order of dateFrom
        /// and dateTo is not checked.
        /// </summary>
        public StatusApplicationControl (string mappingCategory, DateOnly dateFrom, DateOnly dateTo)
        {
            InvCode = mappingCategory;
            Start = dateFrom.ToString("yyyy-MM-dd");
            End = dateTo.ToString("yyyy-MM-dd");
        }
    }

    [Serializable()]
    [XmlRoot()]
    public class InvCount
    {
        [XmlAttribute()]
        public string Count { get; set; }
        public InvCount()
        {
        }

        /// <summary>
        /// The int is turned into its decimal digits, for example 0 becomes "0".
        /// </summary>
        public InvCount(int availability)
        {
            Count = availability.ToString();
        }
    }
}
