/*
 * Defines the XML tree for an OTA_HotelAvailNotifRQ notification. The outer RestrictionsDTO class
 * only groups the nested types. A root with fixed Version and Target and a UTC TimeStamp holds
 * AvailStatusMessage entries. Each entry names a rate plan, an inventory type and a date range,
 * and can carry lengths of stay and a RestrictionStatus. Neither constructor of AvailStatusMessage
 * sets LengthsOfStay or RestrictionStatus, so a caller adds them after construction. The
 * constructors turn typed values into string attributes: ints become decimal text, true becomes
 * "Close" and false becomes "Open", and pre-booking limits become a day count with a "D" suffix.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Booking;

/// <summary>
/// RestrictionsDTO
/// </summary>
public class RestrictionsDTO
{
    /// <summary>
    /// RestrictionsDTO
    /// </summary>
    public RestrictionsDTO()
    {

    }

    /// <summary>
    /// OTA_HotelAvailNotifRQ
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class OTA_HotelAvailNotifRQ
    {
        /// <summary>
        /// OTA_HotelAvailNotifRQ
        /// </summary>
        public OTA_HotelAvailNotifRQ()
        {
            // The timestamp is taken when the object is constructed, in UTC, using the round-trip
            // "o" format.
            TimeStamp = DateTime.UtcNow.ToString("o");

            // These are the same fixed Target and Version values as the rate amount notification
            // root.
            Target = "Production";

            Version = "1.005";

            // The list starts empty so that messages can be appended directly.
            AvailStatusMessages = new List<AvailStatusMessage>();
        }


        /// <summary>
        /// VersionNumber
        /// </summary>
        [XmlAttribute]
        public string Version { get; set; } = null!;
        /// <summary>
        /// Target
        /// </summary>
        [XmlAttribute]
        public string Target { get; set; } = null!;
        /// <summary>
        /// TimeStamp
        /// </summary>
        [XmlAttribute]
        public string TimeStamp { get; set; } = null!;
        /// <summary>
        /// Notification Collection
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(AvailStatusMessage))]
        public List<AvailStatusMessage> AvailStatusMessages { get; set; } = null!;
    }

    /// <summary>
    /// AvailStatusMessage
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class AvailStatusMessage
    {
        /// <summary>
        /// AvailStatusMessage
        /// </summary>
        public AvailStatusMessage()
        {
            // Only StatusApplicationControl is pre-created. LengthsOfStay and RestrictionStatus
            // stay null until a caller sets them.
            StatusApplicationControl = new StatusApplicationControl();
        }

        /// <summary>
        /// AvailStatusMessage
        /// </summary>
        public AvailStatusMessage(int index, string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            // The index is written as decimal text, so 5 becomes "5".
            LocatorID = index.ToString();
            // The rate mapping goes to RatePlanCode and the category mapping goes to InvTypeCode,
            // with both dates formatted as yyyy-MM-dd.
            StatusApplicationControl = new StatusApplicationControl
            {
                RatePlanCode = mappingRate,
                InvTypeCode = mappingCategory,
                Start = dateFrom.ToString("yyyy-MM-dd"),
                End = dateTo.ToString("yyyy-MM-dd")
            };
        }

        /// <summary>
        /// LocatorID
        /// </summary>
        [XmlAttribute]
        public string LocatorID { get; set; } = null!;

        /// <summary>
        /// StatusApplicationControl
        /// </summary>
        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; } = null!;
        /// <summary>
        /// LengthsOfStay
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(LengthOfStay))]
        public List<LengthOfStay>? LengthsOfStay { get; set; }
        /// <summary>
        /// RestrictionStatus
        /// </summary>
        [XmlElement]
        public RestrictionStatus? RestrictionStatus { get; set; }
    }

    /// <summary>
    /// StatusApplicationControl
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class StatusApplicationControl
    {
        /// <summary>
        /// Start
        /// </summary>
        [XmlAttribute]
        public string Start { get; set; } = null!;
        /// <summary>
        /// End
        /// </summary>
        [XmlAttribute]
        public string End { get; set; } = null!;
        /// <summary>
        /// InvTypeCode
        /// </summary>
        [XmlAttribute]

        public string InvTypeCode { get; set; } = null!;
        /// <summary>
        /// RatePlanCode
        /// </summary>
        [XmlAttribute]
        public string RatePlanCode { get; set; } = null!;
    }

    /// <summary>
    /// LengthOfStay
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class LengthOfStay
    {
        /// <summary>
        /// LengthOfStay
        /// </summary>
        public LengthOfStay()
        {
        }

        /// <summary>
        /// LengthOfStay
        /// </summary>
        public LengthOfStay(int time, string losType)
        {
            // losType is copied verbatim, and this constructor neither checks nor maps it.
            MinMaxMessageType = losType;
            // The length of stay is written as decimal text, so 3 becomes "3".
            Time = time.ToString();
        }

        /// <summary>
        /// Time
        /// </summary>
        [XmlAttribute]
        public string Time { get; set; } = null!;
        /// <summary>
        /// MinMaxMessageType
        /// </summary>
        [XmlAttribute]
        public string MinMaxMessageType { get; set; } = null!;
    }

    /// <summary>
    /// RestrictionStatus
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class RestrictionStatus
    {
        /// <summary>
        /// RestrictionStatus
        /// </summary>
        public RestrictionStatus()
        {
        }

        /// <summary>
        /// RestrictionStatus
        /// </summary>
        public RestrictionStatus(bool status)
        {
            // Only Status is set. Restriction and both booking offsets stay null.
            Status = status ? "Close" : "Open";
        }

        /// <summary>
        /// RestrictionStatus
        /// </summary>
        public RestrictionStatus(string restriction, bool status)
        {
            // The restriction text is stored as given, and status maps the same way as in the
            // other constructors.
            Restriction = restriction;
            Status = status ? "Close" : "Open";
        }

        /// <summary>
        /// RestrictionStatus
        /// </summary>
        public RestrictionStatus(bool status, int preBookingLimit, string limitType)
        {
            // The boolean maps to "Close" or "Open" just as in the other constructors.
            Status = status ? "Close" : "Open";
            // "min" and "Min" select the minimum offset. Any other text, including "max" or a
            // misspelling, selects the maximum. A null limitType throws NullReferenceException.
            if (limitType.ToLower() == "min")
            {
                // For example, 7 becomes "7D". Only one of the two offsets is ever set per
                // instance, and Restriction stays null.
                MinAdvancedBookingOffset = preBookingLimit.ToString() + "D";
            }
            else
            {
                // The same "D" suffix applies here, so 30 becomes "30D".
                MaxAdvancedBookingOffset = preBookingLimit.ToString() + "D";
            }
        }

        /// <summary>
        /// Status
        /// </summary>
        [XmlAttribute]
        public string Status { get; set; } = null!;
        /// <summary>
        /// Restriction
        /// </summary>
        [XmlAttribute]
        public string Restriction { get; set; } = null!;
        /// <summary>
        /// MinAdvancedBookingOffset
        /// </summary>
        [XmlAttribute]
        public string MinAdvancedBookingOffset { get; set; } = null!;
        /// <summary>
        /// MaxAdvancedBookingOffset
        /// </summary>
        [XmlAttribute]
        public string MaxAdvancedBookingOffset { get; set; } = null!;
    }
}
