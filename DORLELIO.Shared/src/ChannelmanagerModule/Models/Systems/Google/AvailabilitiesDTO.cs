/*
 * Builds the XML object graph for an OTA inventory-count notification. The root
 * OTA_HotelInvCountNotifRQ holds three header attributes, a POS → Source → RequestorID chain that
 * carries the username, and an Inventories element that carries the hotel code. Each Inventory
 * pairs one StatusApplicationControl (date range and room code) with a list of InvCount values.
 * The parameterized constructors pass the username and hotel id down that chain, then leave the
 * lists empty for the caller to fill. The parameterless constructors serve XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Google
{
    /// <summary>
    /// Holds no data of its own and only groups the nested types, so the full names
    /// (AvailabilitiesDTO.POS, for example) do not clash with the same-named types in PricesDTO.
    /// </summary>
    public class AvailabilitiesDTO
    {
        public AvailabilitiesDTO()
        {
        }

        [Serializable]
        [XmlRoot]
        public class OTA_HotelInvCountNotifRQ
        {
            /// <summary>
            /// Used on deserialization. It creates POS and Inventories so that they are never null,
            /// but it leaves the three header attributes null, so they are left out if this object
            /// is serialized again.
            /// </summary>
            public OTA_HotelInvCountNotifRQ() 
            { 
                POS = new POS();
                Inventories = new Inventories();
            }

            public OTA_HotelInvCountNotifRQ(string googleUsername, string hotelId)
            {
                // DateTimeOffset.UtcNow with the zzz specifier writes +00:00, so the stamp reads
                // as UTC on any machine.
                TimeStamp = DateTimeOffset.UtcNow.ToString("yyyy-MM-ddTHH:mm:sszzz");
                // Uses the local clock, down to ten-thousandths of a second: 14:05:09.1234 gives
                // the date digits followed by 1405091234. Two requests built within the same tenth
                // of a millisecond get the same token.
                EchoToken = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                Version = "3.0";
                // The username ends up as the ID attribute of RequestorID. The hotel id becomes
                // the HotelCode of Inventories, whose Inventory list starts empty.
                POS = new POS(googleUsername);
                Inventories = new Inventories(hotelId);
            }

            /// <summary>
            /// With no name given, each attribute and element is written under its property name,
            /// so renaming a property changes the XML.
            /// </summary>
            [XmlAttribute]
            public string EchoToken { get; set; }

            [XmlAttribute]
            public string TimeStamp { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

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

            public POS(string googleUsername)
            {
                Source = new Source(googleUsername);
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

            public Source(string googleUsername) 
            {
                RequestorID = new RequestorID(googleUsername);
            }

            [XmlElement]
            public RequestorID RequestorID { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RequestorID
        {
            public RequestorID()
            {
            }

            public RequestorID(string googleUsername)
            {
                ID = googleUsername;
            }

            [XmlAttribute]
            public string ID { get; set; }
        }

        /// <summary>
        /// XmlElement on a List writes each Inventory as a repeated &lt;Inventory&gt; child
        /// directly inside &lt;Inventories&gt;, with no wrapper element.
        /// </summary>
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
            /// The mapping becomes the InvTypeCode of the StatusApplicationControl. Counts are
            /// added to InvCounts afterwards.
            /// </summary>
            public Inventory(string mapping, DateOnly dateFrom, DateOnly dateTo)
            {
                StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
                InvCounts = new List<InvCount>();
            }

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            /// <summary>
            /// XmlArray plus XmlArrayItem wraps the counts in one &lt;InvCounts&gt; element holding
            /// &lt;InvCount&gt; children, unlike the unwrapped Inventory list.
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
                // Writes both ends of the range as zero-padded year-month-day strings, so the
                // third month and fifth day appear as 03 and 05.
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            /// <summary>
            /// The constructors never set the weekday attributes (Mon through Sun). While one stays
            /// null it is left out of the XML.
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

            [XmlAttribute]
            public string InvTypeCode { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class InvCount
        {
            public InvCount() { }

            /// <summary>
            /// Count is the integer's string form. CountType is always "2" from this constructor,
            /// while the parameterless one leaves both values null.
            /// </summary>
            public InvCount(int availability) 
            {
                Count = availability.ToString();
                CountType = "2";
            }

            [XmlAttribute]
            public string Count { get; set; }

            [XmlAttribute]
            public string CountType { get; set; }
        }
    }
}
