/*
 * Holds the XML shapes for a mapping-codes exchange. OTA_ReadRQ is a credentials-only request
 * whose constructor passes environment, user, client, password and hotel id down through POS,
 * Source and RequestorID, with no read-request list. OTA_NotifReportRQ and its nested types
 * describe rate and availability codes as strings and lists, with no logic. The parameterless
 * constructors exist for XmlSerializer and pre-create the POS and Source chain.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Tomas
{
    /// <summary>
    /// Container only; these nested types are separate from the same-named types in BookingsDTO,
    /// even where their shapes are identical.
    /// </summary>
    public class MappingCodesDTO
    {
        public MappingCodesDTO() { }

        [Serializable]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_ReadRQ
        {
            public OTA_ReadRQ()
            {
                POS = new POS();
            }

            public OTA_ReadRQ(string environment, string agentDutyCode,
                string client, string user, string password, string hotelId)
            {
                // "TEST" in any letter case selects "Test"; every other value selects
                // "Production", and a null environment throws.
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.007";
                // No HotelReadRequest list is built, so the hotel id appears only as
                // RequestorID.ID.
                POS = new POS(agentDutyCode, client, user, password, hotelId);
            }

            [XmlAttribute] public string Target { get; set; }
            [XmlAttribute] public string Version { get; set; }
            [XmlElement] public POS POS { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class POS
        {
            public POS()
            {
                Source = new Source();
            }
            public POS(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                Source = new Source(agentDutyCode, client, user, password, hotelId);
            }

            [XmlElement] public Source Source { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Source
        {
            public Source()
            {
                RequestorID = new RequestorID();
            }
            public Source(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                AgentDutyCode = agentDutyCode;
                TerminalID = client;
                ERSP_UserID = user;
                RequestorID = new RequestorID(password, hotelId);
            }

            /// <summary>
            /// AgentSine, and RequestorID's URL and Type, are never assigned by these constructors,
            /// so they are omitted while null.
            /// </summary>
            [XmlAttribute] public string AgentSine { get; set; }
            [XmlAttribute] public string AgentDutyCode { get; set; }
            [XmlAttribute] public string TerminalID { get; set; }
            [XmlAttribute] public string ERSP_UserID { get; set; }
            [XmlElement] public RequestorID RequestorID { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RequestorID
        {
            public RequestorID() { }
            public RequestorID(string password, string hotelId)
            {
                ID = hotelId;
                MessagePassword = password;
            }

            [XmlAttribute] public string URL { get; set; }
            [XmlAttribute] public string Type { get; set; }
            [XmlAttribute] public string ID { get; set; }
            [XmlAttribute] public string MessagePassword { get; set; }
        }

        /// <summary>
        /// This root has no Namespace, unlike OTA_ReadRQ, so as a document root it matches only an
        /// element in no namespace unless the serializer is given a default namespace.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class OTA_NotifReportRQ
        {
            [XmlElement] public string Success { get; set; }
            /// <summary>
            /// Items are read from a NotifDetails wrapper whose children are named
            /// HotelNotifReport, after the item type.
            /// </summary>
            [XmlArray] [XmlArrayItem(typeof(HotelNotifReport))] public List<HotelNotifReport> NotifDetails { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class HotelNotifReport
        {
            [XmlArray] [XmlArrayItem(typeof(RateAmountMessage))] public List<RateAmountMessage> RateAmountMessages { get; set; }
            [XmlArray] [XmlArrayItem(typeof(AvailStatusMessage))] public List<AvailStatusMessage> AvailStatusMessages { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RateAmountMessage
        {
            [XmlElement] public StatusApplicationControl StatusApplicationControl { get; set; }
            [XmlArray] [XmlArrayItem(typeof(Rate))] public List<Rate> Rates { get; set; }
        }

        /// <summary>
        /// Shared by rate and availability messages, so both carry the same five code attributes as
        /// text.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class StatusApplicationControl
        {
            [XmlAttribute] public string IsRoom { get; set; }
            [XmlAttribute] public string RatePlanCategory { get; set; }
            [XmlAttribute] public string InvCode { get; set; }
            [XmlAttribute] public string InvType { get; set; }
            [XmlAttribute] public string RatePlanCode { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Rate
        {
            [XmlAttribute] public string MinGuestApplicable { get; set; }
            [XmlAttribute] public string MaxGuestApplicable { get; set; }
            [XmlArray] [XmlArrayItem(typeof(BaseByGuestAmt))] public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class BaseByGuestAmt
        {
            [XmlAttribute] public string NumberOfGuests { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class AvailStatusMessage
        {
            [XmlElement] public StatusApplicationControl StatusApplicationControl { get; set; }
            [XmlElement] public UniqueID UniqueID { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class UniqueID
        {
            [XmlElement] public CompanyName CompanyName { get; set; }
        }

        /// <summary>
        /// Code comes from the attribute and Text from the element's character content; for
        /// &lt;CompanyName Code="A"&gt;B&lt;/CompanyName&gt; this gives Code "A" and Text "B".
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CompanyName
        {
            [XmlAttribute] public string Code { get; set; }
            [XmlText] public string Text { get; set; }
        }
    }
}
