/*
 * Builds the XML request that sends booking rules, such as cancellation policy, length of stay and
 * closed weekdays, for mapped categories and rate plans. It uses the same credential chain and
 * hotel-code keyed message list as the price request. Each RuleMessage targets one category and
 * rate pair over one date range, set on StatusApplicationControl. The rule itself is a single
 * BookingRule whose parts the caller fills; any part left null is left out of the XML.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Hotelnetsolutions;

public class RestrictionsDTO
{
    public RestrictionsDTO()
    {
    }
    
    [Serializable, XmlRoot()]
    public class OTA_HotelBookingRuleNotifRQ
    {
        public OTA_HotelBookingRuleNotifRQ()
        {
            this.POS = new POS();
            this.RuleMessages = new RuleMessages();
        }

        /// <summary>
        /// As with the price request, Target is not set, and RuleMessages takes the user value as
        /// its hotel code.
        /// </summary>
        public OTA_HotelBookingRuleNotifRQ(string id, string name, string user, string password)
        {
            this.Version = "1.0";
            this.TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            this.PrimaryLangID = "en";
            this.POS = new POS(id, name, user, password);
            this.RuleMessages = new RuleMessages(user);
        }
        
        [XmlAttribute]
        public string Version { get; set; }
        
        [XmlAttribute]
        public string TimeStamp { get; set; }
        
        [XmlAttribute]
        public string Target { get; set; }
        
        [XmlAttribute]
        public string PrimaryLangID { get; set; }
        
        [XmlElement]
        public POS POS { get; set; }
        
        [XmlElement]
        public RuleMessages RuleMessages { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class POS
    {
        public POS()
        {
            this.Source = new Source();
        }

        public POS(string id, string name, string user, string password)
        {
            this.Source = new Source(id, name, user, password);
        }
        
        [XmlElement]
        public Source Source { get; set; }
    }

    [Serializable, XmlRoot()]
    public class Source
    {
        public Source()
        {
            this.RequestorID = new RequestorID();
        }

        public Source(string id, string name, string user, string password)
        {
            this.AgentSine = user;
            this.AgentDutyCode = password;
            this.HotelCode = user;
            this.RequestorID = new RequestorID(id, name, password);
        }
        
        [XmlAttribute] 
        public string AgentSine { get; set; }
        
        [XmlAttribute]
        public string AgentDutyCode { get; set; }
        
        [XmlAttribute]
        public string HotelCode { get; set; }

        [XmlElement]
        public RequestorID RequestorID { get; set; }
    }

    [Serializable, XmlRoot()]
    public class RequestorID
    {
        public RequestorID()
        {
        }

        public RequestorID(string id, string name, string password)
        {
            this.ID = id;
            this.Name = name;
            this.MessagePassword = password;
        }
        
        [XmlAttribute]
        public string ID { get; set; }
        
        [XmlAttribute]
        public string Name { get; set; }
        
        [XmlAttribute]
        public string MessagePassword { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class RuleMessages
    {
        public RuleMessages()
        {
            // The list starts empty so callers can Add messages at once; each entry becomes its
            // own RuleMessage element with no wrapper.
            this.RuleMessage = new List<RuleMessage>();
        }
        
        public RuleMessages(string user)
        {
            this.HotelCode = user;
            this.RuleMessage = new List<RuleMessage>();
        }

        [XmlAttribute]
        public string HotelCode { get; set; }
        
        [XmlElement]
        public List<RuleMessage> RuleMessage { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class RuleMessage
    {
        /// <summary>
        /// Both constructors put exactly one empty BookingRule in the list, so callers can fill
        /// BookingRules[0] without adding one first.
        /// </summary>
        public RuleMessage()
        {
            this.StatusApplicationControl = new StatusApplicationControl();
            this.BookingRules = new List<BookingRule>
            {
                new()
            };
        }

        /// <summary>
        /// The mapping codes and the date range all go to StatusApplicationControl, so one message
        /// covers one category, rate and period.
        /// </summary>
        public RuleMessage(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            this.StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate, dateFrom, dateTo);
            this.BookingRules = new List<BookingRule>
            {
                new()
            };
        }
        
        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; }
        
        [XmlArray]
        [XmlArrayItem(typeof(BookingRule))]
        public List<BookingRule> BookingRules { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class StatusApplicationControl
    {
        public StatusApplicationControl()
        {
        }

        /// <summary>
        /// InvCode and RatePlanCode take the mapping values; Start and End are formatted as
        /// four-digit year, two-digit month and two-digit day.
        /// </summary>
        public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            this.InvCode = mappingCategory;
            this.RatePlanCode = mappingRate;
            this.Start = dateFrom.ToString("yyyy-MM-dd");
            this.End = dateTo.ToString("yyyy-MM-dd");
        }
        
        [XmlAttribute]
        public string InvCode { get; set; }
        
        [XmlAttribute]
        public string RatePlanCode { get; set; }
        
        [XmlAttribute]
        public string Start { get; set; }
        
        [XmlAttribute]
        public string End { get; set; }
    }

    [Serializable, XmlRoot()]
    public class BookingRule
    {
        public BookingRule()
        {
        }

        /// <summary>
        /// All three parts start null; only the parts the caller assigns appear in the BookingRule
        /// element, and each list gets its own wrapper.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(CancelPenalty))]
        public List<CancelPenalty> CancelPenalties { get; set; }
        
        [XmlArray]
        [XmlArrayItem(typeof(LengthOfStay))]
        public List<LengthOfStay> LengthsOfStay { get; set; }
        
        [XmlElement]
        public DOW_Restrictions DOW_Restrictions { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class CancelPenalty
    {
        public CancelPenalty()
        {
        }
        
        /// <summary>
        /// The policy code is passed through unchanged as the PolicyCode attribute.
        /// </summary>
        public CancelPenalty(string code)
        {
            this.PolicyCode = code;
        }
        
        [XmlAttribute]
        public string PolicyCode { get; set; }
    }

    [Serializable, XmlRoot()]
    public class LengthOfStay
    {
        public LengthOfStay()
        {
        }
        
        /// <summary>
        /// The type string is written unchanged, while the integer becomes Time with TimeUnit fixed
        /// to "Day"; for example, a minimum of 3 nights gives Time "3" and TimeUnit "Day".
        /// </summary>
        public LengthOfStay(string type, int time)
        {
            this.MinMaxMessageType = type;
            this.Time = time.ToString();
            this.TimeUnit = "Day";
        }
        
        [XmlAttribute]
        public string MinMaxMessageType { get; set; }
        
        [XmlAttribute]
        public string Time { get; set; }
        
        [XmlAttribute]
        public string TimeUnit { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class DOW_Restrictions
    {
        public DOW_Restrictions()
        {
        }
        
        /// <summary>
        /// Arrival, available and departure each hold their own DOW_Restriction element; a null one
        /// is left out of the XML.
        /// </summary>
        [XmlElement]
        public DOW_Restriction ArrivalDaysOfWeek { get; set; }
        
        [XmlElement]
        public DOW_Restriction AvailableDaysOfWeek { get; set; }
        
        [XmlElement]
        public DOW_Restriction DepartureDaysOfWeek { get; set; }
    }

    [Serializable, XmlRoot()]
    public class DOW_Restriction
    {
        public DOW_Restriction()
        {
        }
        
        /// <summary>
        /// Closed is a value type, so it is always written; the parameterless constructor leaves it
        /// false.
        /// </summary>
        public DOW_Restriction(bool status)
        {
            this.Closed = status;
        }
        
        [XmlAttribute]
        public bool Closed { get; set; }
    }
}
