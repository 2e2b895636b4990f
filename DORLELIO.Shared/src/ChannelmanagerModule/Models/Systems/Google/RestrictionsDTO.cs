/*
 * Builds an availability-notification request for XmlSerializer that carries restrictions per
 * room-type and rate-plan code. It has a root with echo token, timestamp and version, a
 * POS/Source/RequestorID chain holding the username, and an AvailStatusMessages list for one
 * hotel. Each AvailStatusMessage pairs a StatusApplicationControl date range with optional
 * length-of-stay rules and one RestrictionStatus. XmlSerializer omits null attributes and objects,
 * so each message carries only what its caller set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Google;

public class RestrictionsDTO
{
    /// <summary>
    /// Unlike the inventory-count and read request roots, XmlRoot here names no namespace, so the
    /// root element is written without one unless the serializer is given a default namespace.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class OTA_HotelAvailNotifRQ
    {
        public OTA_HotelAvailNotifRQ()
        {
            POS = new POS();
            AvailStatusMessages = new AvailStatusMessages();
        }

        public OTA_HotelAvailNotifRQ(string googleUsername, string hotelId)
        {
            // Uses DateTimeOffset.UtcNow with a "zzz" offset, so the stamp reads as UTC on any
            // machine.
            TimeStamp = DateTimeOffset.UtcNow.ToString("yyyy-MM-ddTHH:mm:sszzz");
            // EchoToken is local time to ten-thousandths of a second as 18 digits, so two requests
            // built within the same tenth of a millisecond get the same token. It uses
            // DateTime.Now while TimeStamp uses UTC, so their hours can differ.
            EchoToken = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            Version = "1.005";
            POS = new POS(googleUsername);
            AvailStatusMessages = new AvailStatusMessages(hotelId);
        }

        [XmlAttribute] public string EchoToken { get; set; }
        [XmlAttribute] public string TimeStamp { get; set; }
        [XmlAttribute] public string Version { get; set; }
        [XmlElement] public POS POS { get; set; }
        [XmlElement] public AvailStatusMessages AvailStatusMessages { get; set; }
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

        public Source(string googleUsername)
        {
            RequestorID = new RequestorID(googleUsername);
        }

        [XmlElement] public RequestorID RequestorID { get; set; }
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

        [XmlAttribute] public string ID { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class AvailStatusMessages
    {
        public AvailStatusMessages()
        {
            AvailStatusMessage = new List<AvailStatusMessage>();
        }

        public AvailStatusMessages(string hotelId)
        {
            HotelCode = hotelId;
            AvailStatusMessage = new List<AvailStatusMessage>();
        }

        [XmlAttribute]
        public string HotelCode { get; set; }
        [XmlElement]
        public List<AvailStatusMessage> AvailStatusMessage { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class AvailStatusMessage
    {
        public AvailStatusMessage()
        {
            StatusApplicationControl = new StatusApplicationControl();
        }

        /// <summary>
        /// Only a parameterless constructor exists. LengthsOfStay, RestrictionStatus and
        /// BookingLimit stay null and are left out of the XML until a caller assigns them.
        /// </summary>
        [XmlAttribute] public string BookingLimit { get; set; }
        [XmlElement] public StatusApplicationControl StatusApplicationControl { get; set; }
        [XmlArray]
        [XmlArrayItem(typeof(LengthOfStay))]
        public List<LengthOfStay> LengthsOfStay { get; set; }
        [XmlElement] public RestrictionStatus RestrictionStatus { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class StatusApplicationControl
    {
        public StatusApplicationControl()
        {
        }

        public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            RatePlanCode = mappingRate;
            InvTypeCode = mappingCategory;
            Start = dateFrom.ToString("yyyy-MM-dd");
            // End is dateTo unchanged, whereas the inventory-count range adds a day: a range from
            // the 1st to the 3rd sends End the 3rd.
            End = dateTo.ToString("yyyy-MM-dd");
        }

        [XmlAttribute] public string Start { get; set; }
        [XmlAttribute] public string End { get; set; }
        /// <summary>
        /// No constructor sets the weekday flags, and they are omitted while null. Their XML names
        /// follow the property names as spelled, such as Weds and Thur.
        /// </summary>
        [XmlAttribute] public string Mon { get; set; }
        [XmlAttribute] public string Tue { get; set; }
        [XmlAttribute] public string Weds { get; set; }
        [XmlAttribute] public string Thur { get; set; }
        [XmlAttribute] public string Fri { get; set; }
        [XmlAttribute] public string Sat { get; set; }
        [XmlAttribute] public string Sun { get; set; }
        [XmlAttribute] public string InvTypeCode { get; set; }
        [XmlAttribute] public string RatePlanCode { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class LengthOfStay
    {
        public LengthOfStay()
        {
        }

        /// <summary>
        /// time is written as integer text with TimeUnit fixed to Day, and type passes through
        /// unchanged as MinMaxMessageType. For example, (3, type) gives Time "3" and TimeUnit
        /// "Day".
        /// </summary>
        public LengthOfStay(int time, string type)
        {
            MinMaxMessageType = type;
            Time = time.ToString();
            TimeUnit = "Day";
        }

        [XmlAttribute] public string Time { get; set; }
        [XmlAttribute] public string TimeUnit { get; set; }
        [XmlAttribute] public string MinMaxMessageType { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class RestrictionStatus
    {
        public RestrictionStatus()
        {
        }

        public RestrictionStatus(int preBookingLimit, string type)
        {
            // type is compared in lower case, so Min, MIN and min all set
            // MinAdvancedBookingOffset, and (5, "Max") gives MaxAdvancedBookingOffset "5". Any
            // other value sets neither offset and leaves an element with no attributes, and a null
            // type throws NullReferenceException.
            if (type.ToLower() == "min")
                MinAdvancedBookingOffset = preBookingLimit.ToString();
            else if (type.ToLower() == "max") MaxAdvancedBookingOffset = preBookingLimit.ToString();
        }
        public RestrictionStatus(bool status, string restriction)
        {
            Restriction = restriction;
            // true maps to Close and false to Open, and restriction is copied as given. This form
            // sets neither offset, and the int form sets neither Status nor Restriction.
            Status = status ? "Close" : "Open";
        }

        [XmlAttribute] public string Status { get; set; }
        [XmlAttribute] public string Restriction { get; set; }
        [XmlAttribute] public string MaxAdvancedBookingOffset { get; set; }
        [XmlAttribute] public string MinAdvancedBookingOffset { get; set; }
    }
}
