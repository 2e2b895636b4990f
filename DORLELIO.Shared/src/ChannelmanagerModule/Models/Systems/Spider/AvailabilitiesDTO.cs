/*
 * Builds the object tree that XmlSerializer turns into an OTA inventory-count notification. The
 * credentialed constructor of OTA_HotelInvCountNotifRQ stamps the UTC time and picks the target
 * and version. It passes user and password down through POS and Source into RequestorID, and gives
 * the hotel id to Inventories. Each Inventory pairs one mapping and date range with a single
 * count. The nested types keep parameterless constructors so the serializer can create them, and
 * callers append Inventory entries before serializing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Spider
{
    /// <summary>
    /// Holds no data of its own; its nested classes are the message types, so each is referred to
    /// through it, for example AvailabilitiesDTO.Inventory.
    /// </summary>
    public class AvailabilitiesDTO
    {
        public AvailabilitiesDTO()
        {
            /* default constructor */
        }

        [Serializable()]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelInvCountNotifRQ
        {
            /// <summary>
            /// Parameterless form the serializer needs: child objects exist but every attribute
            /// stays null, and null attributes are left out of the written XML.
            /// </summary>
            public OTA_HotelInvCountNotifRQ()
            {
                POS = new POS();
                Inventories = new Inventories();
            }

            public OTA_HotelInvCountNotifRQ(string environment, string user, string password, string hotelId)
            {
                // The round-trip "o" format of the UTC clock includes fractional seconds and a
                // trailing Z.
                TimeStamp = DateTime.UtcNow.ToString("o");
                // Case-insensitive: "test", "Test" or "TEST" give Test, while any other value, the
                // empty string included, gives Production. A null environment throws a
                // NullReferenceException here, after TimeStamp is already set.
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.0";
                POS = new POS(user, password);
                // Only the hotel code is filled; the Inventory list starts empty and callers add
                // one entry per mapping and date range.
                Inventories = new Inventories(hotelId);
            }

            [XmlAttribute]
            public string TimeStamp { get; set; }

            [XmlAttribute]
            public string Target { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

            [XmlElement]
            public POS POS { get; set; }

            [XmlElement]
            public Inventories Inventories { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class POS
        {
            public POS()
            {
                Source = new Source();
            }
        
            public POS(string user, string password)
            {
                Source = new Source(user, password);
            }

            [XmlElement]
            public Source Source { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class Source
        {
            public Source()
            {
                RequestorID = new RequestorID();
            }

            public Source(string user, string password)
            {
                RequestorID = new RequestorID(user, password);
            }

            [XmlElement]
            public RequestorID RequestorID { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class RequestorID
        {
            public RequestorID()
            {
                /* default constructor */
            }
        
            public RequestorID(string user, string password)
            {
                ID = user;
                MessagePassword = password;
            }

            [XmlAttribute]
            public string ID { get; set; }

            [XmlAttribute]
            public string MessagePassword { get; set; }
        }

        [Serializable()]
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

            [XmlAttribute]
            public string HotelName { get; set; }

            /// <summary>
            /// XmlElement on a list writes each Inventory as a repeated sibling directly inside
            /// Inventories with no wrapper element, so an empty list writes nothing.
            /// </summary>
            [XmlElement]
            public List<Inventory> Inventory { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class Inventory
        {
            public Inventory()
            {
                StatusApplicationControl = new StatusApplicationControl();
            }

            /// <summary>
            /// One availability figure per inventory: the mapping and dates go to
            /// StatusApplicationControl, and the count becomes the single entry of InvCounts.
            /// </summary>
            public Inventory(string mapping, int availability, DateOnly dateFrom, DateOnly dateTo)
            {
                StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
                InvCounts = new List<InvCount> { new InvCount(availability) };
            }

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            [XmlElement]
            public OffSell OffSell { get; set; }

            /// <summary>
            /// Unlike the Inventory list, XmlArray puts an InvCounts wrapper around the InvCount
            /// elements; the parameterless constructor leaves this list null, and a null list
            /// writes no wrapper.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(InvCount))]
            public List<InvCount> InvCounts { get; set; }
        }
        
        [Serializable()]
        [XmlRoot]
        public class StatusApplicationControl
        {
            public StatusApplicationControl()
            {
                /* default constructor */
            }

            public StatusApplicationControl(string mapping, DateOnly dateFrom, DateOnly dateTo)
            {
                InvCode = mapping;
                // The custom pattern zero-pads, so month 3 and day 5 are written as 03 and 05
                // after a four-digit year.
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlAttribute]
            public string InvCode { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class InvCount
        {
            public InvCount()
            {
                /* default constructor */
            }

            public InvCount(int availability)
            {
                // An availability of 7 becomes Count "7"; CountType and ActionType get the same
                // fixed values for every count built this way.
                Count = availability.ToString();
                CountType = "14";
                ActionType = "Allocation";
            }

            [XmlAttribute]
            public string CountType { get; set; }
        
            [XmlAttribute]
            public string Count { get; set; }

            [XmlAttribute]
            public string ActionType { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class OffSell
        {
            [XmlAttribute]
            public string OffSellValue { get; set; }
        }
    }
}
