using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Booking
{
    public class AvailabilitiesDTO
    {
        public AvailabilitiesDTO()
        {
        }

        /// <summary>
        /// OTA_HotelAvailNotifRQ is the global tag of the Availability XML request
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class OTA_HotelAvailNotifRQ
        {
            public OTA_HotelAvailNotifRQ()
            {
                // Round-trip UTC format, giving an ISO 8601 timestamp ending in Z, taken when the
                // request object is built.
                TimeStamp = DateTime.UtcNow.ToString("o");
                // Every request built this way targets Production with version 1.005 unless
                // changed afterwards.
                Target = "Production";
                Version = "1.005";
                AvailStatusMessages = new List<AvailStatusMessage>();
            }

            [XmlAttribute]
            public string Version { get; set; }

            [XmlAttribute]
            public string Target { get; set; }

            [XmlAttribute]
            public string TimeStamp { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(AvailStatusMessage))]
            public List<AvailStatusMessage> AvailStatusMessages { get; set; }
        }

        /// <summary>
        /// AvailStatusMessage must be sent for each room to update.
        /// BookingLimit is the availability of the room
        /// In the StatusApplicationControl are the Start / End dates made available along with the InvTypeCode
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class AvailStatusMessage
        {
            public AvailStatusMessage()
            {
                StatusApplicationControl = new StatusApplicationControl();
            }

            /// <summary>
            /// Dates become yyyy-MM-dd strings; availability and locator id are written as
            /// attributes through their invariant integer text, e.g. 3 becomes "3".
            /// </summary>
            public AvailStatusMessage(int locatorId, int availability, string mapping, DateOnly dateFrom, DateOnly dateTo)
            {
                LocatorID = locatorId.ToString();
                BookingLimit = availability.ToString();
                // RatePlanCode is left null here, so the attribute is omitted and the update
                // applies to the room type named by InvTypeCode.
                StatusApplicationControl = new StatusApplicationControl()
                {
                    InvTypeCode = mapping,
                    Start = dateFrom.ToString("yyyy-MM-dd"),
                    End = dateTo.ToString("yyyy-MM-dd")
                };
            }

            [XmlAttribute]
            public string BookingLimit { get; set; }

            [XmlAttribute]            
            public string LocatorID { get; set; }

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }
        }

        /// <summary>
        /// Defines the Start, End, InvTypeCode and the RatePlanCode of the product
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class StatusApplicationControl
        {
            public StatusApplicationControl()
            {
                
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlAttribute]
            public string InvTypeCode { get; set; }

            /// <summary>
            /// Null attributes are not written, so unset codes are absent from the XML.
            /// </summary>
            [XmlAttribute]
            public string RatePlanCode { get; set; }
        }
    }
}                
