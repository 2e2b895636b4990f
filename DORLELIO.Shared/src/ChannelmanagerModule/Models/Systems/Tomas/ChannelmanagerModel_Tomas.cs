/*
 * Defines three groups of XML-serializable OTA message models. PricesDTO and RestrictionsDTO each
 * carry their own OTA_HotelInvCountNotifRQ, and RestrictionsDTO also carries
 * OTA_HotelBookingRuleNotifRQ. Each root's credentialed constructor picks the target, fixes
 * version 1.007 and passes duty code, client, user, password and hotel id down into POS, Source
 * and RequestorID. Callers then append entries: prices attach InvRate items, restrictions attach
 * either a minimum-stay condition or start/end day flags, and booking rules attach an open/close
 * status over a date range. Properties left null are not written when serialized.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Tomas
{
    /// <summary>
    /// Container with no data; its nested types have the same names as those in RestrictionsDTO but
    /// are distinct types.
    /// </summary>
    public class PricesDTO
    {
        public PricesDTO()
        {
            /* default constructor */
        }

        // Prices models :


        [Serializable()]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelInvCountNotifRQ
        {
            /// <summary>
            /// Parameterless form for the serializer; the credential chain exists but all its
            /// attributes stay null and are omitted.
            /// </summary>
            public OTA_HotelInvCountNotifRQ()
            {
                POS = new POS();
                Inventories = new List<Inventory>();
            }

            public OTA_HotelInvCountNotifRQ(string environment, string agentDutyCode, string client, string user, string password, string hotelId)
            {
                // Same rule as the other roots: any casing of "test" gives Test and anything else
                // gives Production. A null environment throws.
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.007";
                // All five credential values travel through POS to Source, which splits them
                // between its own attributes and RequestorID.
                POS = new POS(agentDutyCode, client, user, password, hotelId);
                Inventories = new List<Inventory>();
            }

            [XmlAttribute]
            public string Target { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

            [XmlElement]
            public POS POS { get; set; }

            /// <summary>
            /// XmlArray writes an Inventories wrapper holding the Inventory elements; a non-null
            /// empty list still writes the empty wrapper.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Inventory))]
            public List<Inventory> Inventories { get; set; }
        }

        [Serializable()]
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

            public Source(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                // The client argument is written as TerminalID and the user as ERSP_UserID; the
                // password and hotel id move one level down.
                AgentDutyCode = agentDutyCode;
                TerminalID = client;
                ERSP_UserID = user;
                RequestorID = new RequestorID(password, hotelId);
            }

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
        }

        [Serializable()]
        [XmlRoot]
        public class RequestorID
        {
            public RequestorID()
            {
                /* default constructor */
            }

            /// <summary>
            /// Takes the password first and the hotel id second, and ID receives the hotel id. Both
            /// are strings, so swapped arguments at a call site still compile.
            /// </summary>
            public RequestorID(string password, string hotelId)
            {
                ID = hotelId;
                MessagePassword = password;
            }

            [XmlAttribute]
            public string URL { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ID { get; set; }

            [XmlAttribute]
            public string MessagePassword { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class Inventory
        {
            public Inventory()
            {
                StatusApplicationControl = new StatusApplicationControl();
                InvRates = new List<InvRate>();
            }

            /// <summary>
            /// Starts with an empty rate list; callers add one InvRate for each rate mapping and
            /// occupancy that applies to this category and date range.
            /// </summary>
            public Inventory(string mappingCategory, DateOnly dateFrom, DateOnly dateTo)
            {
                StatusApplicationControl = new StatusApplicationControl(mappingCategory, dateFrom, dateTo);
                InvRates = new List<InvRate>();
            }

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(InvRate))]
            public List<InvRate> InvRates { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class StatusApplicationControl
        {
            public StatusApplicationControl()
            {
                /* default constructor */
            }

            public StatusApplicationControl(string mappingCategory, DateOnly dateFrom, DateOnly dateTo)
            {
                InvCode = mappingCategory;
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
        public class InvRate
        {
            public InvRate()
            {
                /* default constructor */
            }

            public InvRate(string mappingRate, int occupancy, decimal price)
            {
                Amount = Convert.ToDouble(price);
                Calc = "0";
                Name = mappingRate;
                FactoryType = 0;
                PriceType = 0;
                FromCondition = 1;
                ToCondition = 1;
                Persons = occupancy;
            }

            /// <summary>
            /// Int and double attributes are always written, so an InvRate built by the
            /// parameterless constructor still outputs zeros for these.
            /// </summary>
            [XmlAttribute]
            public int FactoryType { get; set; }

            [XmlAttribute]
            public int PriceType { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Calc { get; set; }

            [XmlAttribute]
            public int Persons { get; set; }

            [XmlAttribute]
            public double Amount { get; set; }

            [XmlAttribute]
            public int FromCondition { get; set; }

            [XmlAttribute]
            public int ToCondition { get; set; }
        }
    }

    /// <summary>
    /// Container for the restriction messages: an inventory-count request carrying stay and day
    /// conditions, and a separate booking-rule request carrying open/close status.
    /// </summary>
    public class RestrictionsDTO
    {
        public RestrictionsDTO()
        {
            /* default constructor */
        }

        // Restrictions models :

        [Serializable()]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelInvCountNotifRQ
        {
            public OTA_HotelInvCountNotifRQ()
            {
                POS = new POS();
                Inventories = new List<Inventory>();
            }

            /// <summary>
            /// Same header as PricesDTO's root, but it builds RestrictionsDTO's own POS, Source and
            /// RequestorID types.
            /// </summary>
            public OTA_HotelInvCountNotifRQ(string environment, string agentDutyCode, string client, string user, string password, string hotelId)
            {
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.007";
                POS = new POS(agentDutyCode, client, user, password, hotelId);
                Inventories = new List<Inventory>();
            }

            [XmlAttribute]
            public string Target { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

            [XmlElement]
            public POS POS { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Inventory))]
            public List<Inventory> Inventories { get; set; }
        }

        [Serializable()]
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

            public Source(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                AgentDutyCode = agentDutyCode;
                TerminalID = client;
                ERSP_UserID = user;
                RequestorID = new RequestorID(password, hotelId);
            }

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
        }

        [Serializable()]
        [XmlRoot]
        public class RequestorID
        {
            public RequestorID()
            {
                /* default constructor */
            }

            public RequestorID(string password, string hotelId)
            {
                ID = hotelId;
                MessagePassword = password;
            }

            [XmlAttribute]
            public string URL { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ID { get; set; }

            [XmlAttribute]
            public string MessagePassword { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class Inventory
        {
            /// <summary>
            /// Only the dated StatusApplicationControl is created; both condition lists stay null,
            /// so neither wrapper is written.
            /// </summary>
            public Inventory()
            {
                StatusApplicationControl = new StatusApplicationControl();
            }

            /// <summary>
            /// Minimum-stay form: only InvLengthOfStayConditions is filled, so
            /// InvBookStartEndConditions stays null and is omitted. Overload choice depends on
            /// argument types: an int picks this one.
            /// </summary>
            public Inventory(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo, int time)
            {
                StatusApplicationControl = new StatusApplicationControl(mappingCategory, dateFrom, dateTo);
                InvLengthOfStayConditions = new List<InvLengthOfStayCondition>() { new InvLengthOfStayCondition(mappingRate, time) };
            }

            /// <summary>
            /// Start/end-day form, chosen by passing a string type and a bool; only
            /// InvBookStartEndConditions is filled, and the stay list stays null.
            /// </summary>
            public Inventory(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo, string type, bool status)
            {
                StatusApplicationControl = new StatusApplicationControl(mappingCategory, dateFrom, dateTo);
                InvBookStartEndConditions = new List<InvBookStartEndCondition>() { new InvBookStartEndCondition(mappingRate, type, status) };
            }

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            /// <summary>
            /// Each condition list gets its own wrapper element, written only when the list is not
            /// null.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(InvLengthOfStayCondition))]
            public List<InvLengthOfStayCondition> InvLengthOfStayConditions { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(InvBookStartEndCondition))]
            public List<InvBookStartEndCondition> InvBookStartEndConditions { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class StatusApplicationControl
        {
            public StatusApplicationControl()
            {
                /* default constructor */
            }

            /// <summary>
            /// Rate-plan form used by RuleMessage: Start and End stay null because booking rules
            /// carry their dates in BookingRule.
            /// </summary>
            public StatusApplicationControl(string mappingCategory, string mappingRate)
            {
                InvCode = mappingCategory;
                RatePlanCode = mappingRate;
            }

            /// <summary>
            /// Date-range form used by Inventory; RatePlanCode stays null, and the rate mapping
            /// travels in the condition's Name instead.
            /// </summary>
            public StatusApplicationControl(string mappingCategory, DateOnly dateFrom, DateOnly dateTo)
            {
                InvCode = mappingCategory;
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlAttribute]
            public string InvCode { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class InvLengthOfStayCondition
        {
            public InvLengthOfStayCondition()
            {
                /* default constructor */
            }

            /// <summary>
            /// For rate mapping R and time 3, the condition writes Name R with MinimumLengthOfStay
            /// 3; an int attribute is always written, even when it is 0.
            /// </summary>
            public InvLengthOfStayCondition(string mappingRate, int time)
            {
                MinimumLengthOfStay = time;
                Name = mappingRate;
            }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public int MinimumLengthOfStay { get; set; }

            [XmlAttribute]
            public string LengthOfStayDivisibleBy { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class InvBookStartEndCondition
        {
            public InvBookStartEndCondition()
            {
                /* default constructor */
            }

            public InvBookStartEndCondition(string mappingRate, string type, bool status)
            {
                Name = mappingRate;
                // After lower-casing, "cta", "CTA" or "Cta" fill the BookStart days; any other
                // type, including an empty string, fills the BookEnd days. A null type throws.
                if (type.ToLower() == "cta")
                {
                    // bool.ToString gives "True" or "False" with a capital first letter, and all
                    // seven days get the same value; the other group of seven stays null and is
                    // not written.
                    BookStartMon = status.ToString();
                    BookStartTue = status.ToString();
                    BookStartWed = status.ToString();
                    BookStartThu = status.ToString();
                    BookStartFri = status.ToString();
                    BookStartSat = status.ToString();
                    BookStartSun = status.ToString();
                }
                else
                {
                    BookEndMon = status.ToString();
                    BookEndTue = status.ToString();
                    BookEndWed = status.ToString();
                    BookEndThu = status.ToString();
                    BookEndFri = status.ToString();
                    BookEndSat = status.ToString();
                    BookEndSun = status.ToString();
                }
            }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string BookStartMon { get; set; }

            [XmlAttribute]
            public string BookStartTue { get; set; }

            [XmlAttribute]
            public string BookStartWed { get; set; }

            [XmlAttribute]
            public string BookStartThu { get; set; }

            [XmlAttribute]
            public string BookStartFri { get; set; }

            [XmlAttribute]
            public string BookStartSat { get; set; }

            [XmlAttribute]
            public string BookStartSun { get; set; }

            [XmlAttribute]
            public string BookEndMon { get; set; }

            [XmlAttribute]
            public string BookEndTue { get; set; }

            [XmlAttribute]
            public string BookEndWed { get; set; }

            [XmlAttribute]
            public string BookEndThu { get; set; }

            [XmlAttribute]
            public string BookEndFri { get; set; }

            [XmlAttribute]
            public string BookEndSat { get; set; }

            [XmlAttribute]
            public string BookEndSun { get; set; }
        }

        [Serializable()]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelBookingRuleNotifRQ
        {
            /// <summary>
            /// Parameterless form for the serializer; RuleMessages starts with an empty list and no
            /// hotel code.
            /// </summary>
            public OTA_HotelBookingRuleNotifRQ()
            {
                POS = new POS();
                RuleMessages = new RuleMessages();
            }

            public OTA_HotelBookingRuleNotifRQ(string environment, string agentDutyCode, string client, string user, string password, string hotelId)
            {
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.007";
                POS = new POS(agentDutyCode, client, user, password, hotelId);
                // The hotel id is used twice: as RequestorID.ID through POS, and as HotelCode on
                // RuleMessages.
                RuleMessages = new RuleMessages(hotelId);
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
            public RuleMessages RuleMessages { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class RuleMessages
        {
            public RuleMessages()
            {
                RuleMessage = new List<RuleMessage>();
            }

            public RuleMessages(string hotelId)
            {
                HotelCode = hotelId;
                RuleMessage = new List<RuleMessage>();
            }

            [XmlAttribute]
            public string HotelCode { get; set; }

            /// <summary>
            /// XmlElement makes each RuleMessage a repeated child directly under RuleMessages with
            /// no extra wrapper, so an empty list writes none.
            /// </summary>
            [XmlElement]
            public List<RuleMessage> RuleMessage { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class RuleMessage
        {
            public RuleMessage()
            {
                StatusApplicationControl = new StatusApplicationControl();
                BookingRules = new List<BookingRule>();
            }

            /// <summary>
            /// Category and rate go to the rate-plan form of StatusApplicationControl, while the
            /// dates and status form a single BookingRule. One call therefore describes one rate
            /// over one range.
            /// </summary>
            public RuleMessage(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo, bool status)
            {
                StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate);
                BookingRules = new List<BookingRule>() { new BookingRule(dateFrom, dateTo, status) };
            }

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(BookingRule))]
            public List<BookingRule> BookingRules { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class BookingRule
        {
            public BookingRule()
            {
                RestrictionStatus = new RestrictionStatus();
            }

            public BookingRule(DateOnly dateFrom, DateOnly dateTo, bool status)
            {
                // Same zero-padded year-month-day pattern as the inventory date ranges.
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
                RestrictionStatus = new RestrictionStatus(status);
            }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlElement]
            public RestrictionStatus RestrictionStatus { get; set; }
        }

        [Serializable()]
        [XmlRoot]
        public class RestrictionStatus
        {
            public RestrictionStatus()
            {
                /* default constructor */
            }

            public RestrictionStatus(bool status)
            {
                // A true status writes Close and false writes Open, so callers pass true to close
                // the rate for the range.
                Status = status ? "Close" : "Open";
            }

            [XmlAttribute]
            public string Status { get; set; }
        }
    }
}
