/*
 * Builds the XML body of an OTA booking rule notification request, which sends stay restrictions
 * per room category and rate plan. The hotel-id constructor stamps TimeStamp, EchoToken and
 * Version and creates an empty RuleMessages holder. Callers add RuleMessage entries, each naming
 * the category and rate plan once in StatusApplicationControl and listing BookingRule date ranges
 * beneath it. A BookingRule carries either an open or close restriction status or a single
 * length-of-stay limit, depending on which constructor builds it, and XmlSerializer omits
 * whichever part is left null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Vioma
{
    public class RestrictionsDTO
    {
        #region Constructors

        public RestrictionsDTO()
        {

        }

        #endregion
        [Serializable]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelBookingRuleNotifRQ
        {
            #region Constructors

            public OTA_HotelBookingRuleNotifRQ()
            {
                // The parameterless constructor keeps RuleMessages non-null, so callers can add
                // messages to a blank or deserialized request.
                RuleMessages = new RuleMessages();
            }

            public OTA_HotelBookingRuleNotifRQ(string hotelId)
            {
                // The UTC round-trip stamps come from two separate clock reads, and Version here
                // is "3.000", not the value used by the rate request.
                TimeStamp = DateTime.UtcNow.ToString("o");
                EchoToken = DateTime.UtcNow.ToString("o");
                Version = "3.000";
                RuleMessages = new RuleMessages(hotelId);
            }

            #endregion

            #region Public Properties

            [XmlAttribute]
            public string TimeStamp { get; set; }

            [XmlAttribute]
            public string EchoToken { get; set; }

            [XmlAttribute]
            public string Version { get; set; }


            [XmlElement]
            public RuleMessages RuleMessages { get; set; }
            #endregion

        }


        [Serializable]
        [XmlRoot]
        public class RuleMessages
        {
            #region Constructors

            public RuleMessages()
            {
                RuleMessage = new();
            }
            public RuleMessages(string hotelId)
            {
                HotelCode = hotelId;
                RuleMessage = new();
            }
            #endregion

            #region Public Properties
            [XmlAttribute]
            public string HotelCode { get; set; }


            /// <summary>
            /// Repeated RuleMessage elements sit directly under RuleMessages with no wrapper, while
            /// BookingRules below uses an XmlArray wrapper.
            /// </summary>
            [XmlElement]
            public List<RuleMessage> RuleMessage { get; set; }


            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class RuleMessage
        {
            #region Constructors

            public RuleMessage()
            {
                StatusApplicationControl = new();
                BookingRules = new();
            }
            public RuleMessage(string mappingCategory, string mappingRate, bool isPackage)
            {
                // The category and rate plan are set once per message, and every BookingRule added
                // afterwards applies to that pair.
                StatusApplicationControl = new(mappingCategory,mappingRate,isPackage);
                BookingRules = new();
            }

            #endregion

            #region Public Properties

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(BookingRule))]
            public List<BookingRule> BookingRules { get; set; }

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
            public StatusApplicationControl(string mappingCategory, string mappingRate, bool isPackage)
            {
                InvTypeCode = mappingCategory;
                RatePlanCode = mappingRate;
                // Only packages get a RatePlanType; for any other plan it stays null and the
                // attribute is omitted.
                if (isPackage) { RatePlanType = "26"; }
            }

            #endregion

            #region Public Properties

            [XmlAttribute]
            public string InvTypeCode { get; set; }
            [XmlAttribute]
            public string RatePlanCode { get; set; }
            [XmlAttribute]
            public string RatePlanType { get; set; }
            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class BookingRule
        {
            #region Constructors

            public BookingRule()
            {
            }

            /// <summary>
            /// In this status form, LengthsOfStay stays null, so only a RestrictionStatus element
            /// is written for the date range. Start and End use the same hyphenated year-month-day
            /// format as the other date fields.
            /// </summary>
            public BookingRule(DateOnly dateFrom, DateOnly dateTo, string restrictions, bool status)
            {
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
                RestrictionStatus = new(restrictions, status);
            }

            /// <summary>
            /// In this length-of-stay form, RestrictionStatus stays null and is omitted, and
            /// LengthsOfStay holds exactly one entry. The two constructors differ only in the type
            /// of the last argument, bool or int, which picks the overload.
            /// </summary>
            public BookingRule(DateOnly dateFrom, DateOnly dateTo, string type, int time)
            {
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
                LengthsOfStay = new() { new(type, time) };
            }
            #endregion

            #region Public Properties

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(LengthOfStay))]
            public List<LengthOfStay> LengthsOfStay { get; set; }


            [XmlElement]
            public RestrictionStatus RestrictionStatus { get; set; }

            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class LengthOfStay
        {
            #region Constructors

            public LengthOfStay()
            {

            }

            public LengthOfStay(string type, int time)
            {
                MinMaxMessageType = type;
                Time = time.ToString();
                TimeUnit = "Day";
                // The match is exact and case-sensitive: ("SetMaxLOS", 0) or any negative time
                // writes Time "999", while ("SetMaxLOS", 7) writes "7". Any other type keeps its
                // number, so a time of 0 stays "0", and TimeUnit is always "Day".
                if (type == "SetMaxLOS" && time <= 0)
                {
                    Time = "999";
                }
            }

            #endregion

            #region Public Properties
            [XmlAttribute]
            public string MinMaxMessageType { get; set; }
            [XmlAttribute]
            public string Time { get; set; }
            [XmlAttribute]
            public string TimeUnit { get; set; }
            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class RestrictionStatus
        {
            #region Constructors

            public RestrictionStatus()
            {

            }

            public RestrictionStatus(string restriction, bool status)
            {
                Restriction = restriction;
                // true writes "Close" and false writes "Open"; the restriction text is copied
                // unchanged.
                Status = status ? "Close" : "Open";
            }

            #endregion

            #region Public Properties
            [XmlAttribute]
            public string Restriction { get; set; }
            [XmlAttribute]
            public string Status { get; set; }
            #endregion

        }

    }

}
