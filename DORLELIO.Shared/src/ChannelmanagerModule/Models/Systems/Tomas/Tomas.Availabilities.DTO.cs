/*
 * Builds the XML body of an OTA inventory count notification request: the nested classes mirror
 * the element tree, from the root request through point-of-sale credentials down to per-room date
 * ranges with counts, and XmlSerializer writes them. The credential constructor fills Target,
 * Version and the whole POS, Source and RequestorID chain in one call, while each Inventory is
 * built separately and added to Inventories. XmlSerializer needs public parameterless
 * constructors, and those constructors here create the child objects in advance so a blank or
 * deserialized tree has them ready. String attributes left null are not written.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Tomas
{
    /// <summary>
    /// Only groups the nested request classes, so names such as StatusApplicationControl can be
    /// reused inside other outer classes without clashing.
    /// </summary>
    public class AvailabilitiesDTO

    {
        #region Constructors

        public AvailabilitiesDTO()
        {
          
        }

        #endregion
        /// <summary>
        /// [Serializable] plays no part in XmlSerializer output; the namespace on XmlRoot applies
        /// when this class is the root being serialized.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelInvCountNotifRQ
        {
            #region Constructors

            public OTA_HotelInvCountNotifRQ()
            {
                POS = new POS();
                Inventories = new List<Inventory>();
            }

            public OTA_HotelInvCountNotifRQ(string environment, string agentDutyCode, string client, string user, string password, string hotelId)
            {
                // The value is upper-cased before the comparison, so "test", "Test" or "TEST" give
                // "Test", and any other value, such as "live", gives "Production". A null
                // environment throws here, before anything else is built.
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.007";
                // The credentials are passed down: POS hands them to Source, which keeps the duty
                // code, terminal and user, and gives the password and hotel id to RequestorID.
                POS = new POS(agentDutyCode, client, user, password, hotelId);
                Inventories = new List<Inventory>();
            }
            #endregion
            [XmlAttribute]
            public string Target { get; set; }
            [XmlAttribute]
            public string Version { get; set; }
            [XmlElement]
            public POS POS { get; set; }
            /// <summary>
            /// XmlArray writes an Inventories wrapper element with one Inventory child per list
            /// item; an empty list gives an empty wrapper.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Inventory))]
            public List<Inventory> Inventories { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class POS
        {
            #region Constructors

            public POS()
            {
                Source = new Source();
            }
            public POS(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                Source = new Source(agentDutyCode,client,user, password,hotelId);
            }
            #endregion
            [XmlElement]
            public Source Source { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Source
        {
            #region Constructors

            public Source()
            {
                RequestorID = new RequestorID();
            }
            public Source(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                AgentDutyCode = agentDutyCode;
                TerminalID = client;
                ERSP_UserID = user;
                // The hotel id travels as RequestorID's ID attribute, next to the message
                // password, not as a separate hotel field.
                RequestorID = new RequestorID(password, hotelId);
            }
            #endregion

            #region Public Properties
            /// <summary>
            /// No constructor sets AgentSine, or URL and Type on RequestorID, so these stay null
            /// and are left out of the XML unless a caller assigns them.
            /// </summary>
            [XmlAttribute]
            public string AgentSine { get; set; }
            [XmlAttribute]
            public string AgentDutyCode { get; set; }
            [XmlAttribute]
            public string TerminalID { get; set; }
            [XmlAttribute]
            public string ERSP_UserID { get; set; }

            [XmlElement]
            public RequestorID RequestorID { get; set; }
            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class RequestorID
        {
            #region Constructors

            public RequestorID()
            {

            }

            public RequestorID(string password, string hotelId)
            {
                ID = hotelId;
                MessagePassword = password;
            }

            #endregion

            #region Public Properties
            [XmlAttribute]
            public string URL { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ID { get; set; }

            [XmlAttribute]
            public string MessagePassword { get; set; }
            #endregion

        }



        [Serializable]
        [XmlRoot]
        public class Inventory
        {
            #region Constructors

            public Inventory()
            {
                StatusApplicationControl = new();
                InvCounts = new();
            }
            public Inventory(string mapping, int availability, DateOnly dateFrom,DateOnly dateTo)
            {
                StatusApplicationControl = new(mapping, dateFrom,dateTo);
                // This constructor gives each Inventory exactly one InvCount, carrying the
                // availability. Its Name stays null and is omitted, while Count, an int, is always
                // written.
                InvCounts = new() { new(availability) };
            }

            #endregion

            #region Public Properties

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(InvCount))]
            public List<InvCount> InvCounts { get; set; }

            #endregion

        }
        [Serializable]
        [XmlRoot]
        public class StatusApplicationControl
        {
            #region Constructors

            public StatusApplicationControl()
            {

            }
            public StatusApplicationControl(string mapping, DateOnly dateFrom, DateOnly dateTo)
            {
                InvCode = mapping;
                // Dates become fixed four-digit-year, month, day strings joined by hyphens, so the
                // attribute text does not depend on XmlSerializer's date handling. dateFrom and
                // dateTo are used in the order given.
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
            }

            #endregion
            #region Public Properties
            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }
            [XmlAttribute]
            public string InvCode { get; set; }
            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class InvCount
        {
            #region Constructors

            public InvCount()
            {

            }

            public InvCount(int availability)
            {
                Count = availability;
            }

            #endregion

            #region Public Properties
            [XmlAttribute]
            public int Count { get; set; }
            [XmlAttribute]
            public string Name { get; set; }
            #endregion

        }
    }
}
