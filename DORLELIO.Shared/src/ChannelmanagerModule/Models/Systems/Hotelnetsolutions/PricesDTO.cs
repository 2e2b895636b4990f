/*
 * Builds the XML request that pushes prices for mapped room categories and rate plans to
 * Hotelnetsolutions. The root request fills the credential chain POS, Source and RequestorID, and
 * starts an empty RateAmountMessages list keyed by the hotel code. Callers then add one
 * RateAmountMessage for each category and rate pair, and one Rate for each date range within it.
 * Each Rate carries prices per guest count and surcharges per age band. Amounts and dates are
 * written as strings in fixed formats, so the XML does not depend on the server's culture
 * settings.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Hotelnetsolutions;

public class PricesDTO
{
    public PricesDTO()
    {
    }
    
    [Serializable, XmlRoot()]
    public class OTA_HotelRateAmountNotifRQ
    {
        public OTA_HotelRateAmountNotifRQ()
        {
            this.POS = new POS();
            this.RateAmountMessages = new RateAmountMessages();
        }

        /// <summary>
        /// Target is not set, so unless the caller assigns it the attribute is left out of the XML,
        /// unlike the lookup requests.
        /// </summary>
        public OTA_HotelRateAmountNotifRQ(string id, string name, string user, string password)
        {
            this.Version = "1.0";
            this.TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            this.PrimaryLangID = "en";
            this.POS = new POS(id, name, user, password);
            // The hotel code on the message list is the same user value that Source writes into
            // AgentSine and HotelCode.
            this.RateAmountMessages = new RateAmountMessages(user);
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
        public RateAmountMessages RateAmountMessages { get; set; }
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
    public class RateAmountMessages
    {
        public RateAmountMessages()
        {
            this.RateAmountMessage = new List<RateAmountMessage>();
        }
        
        public RateAmountMessages(string user)
        {
            this.HotelCode = user;
            this.RateAmountMessage = new List<RateAmountMessage>();
        }

        [XmlAttribute]
        public string HotelCode { get; set; }
        
        /// <summary>
        /// No wrapper element: each RateAmountMessage appears directly inside RateAmountMessages,
        /// and the XML has none if the list is empty.
        /// </summary>
        [XmlElement]
        public List<RateAmountMessage> RateAmountMessage { get; set; }
    }

    [Serializable, XmlRoot()]
    public class RateAmountMessage
    {
        public RateAmountMessage()
        {
            this.StatusApplicationControl = new StatusApplicationControl();
            this.Rates = new List<Rate>();
        }

        /// <summary>
        /// The category mapping becomes InvCode and the rate mapping becomes RatePlanCode on
        /// StatusApplicationControl; Rates starts empty for the caller to fill.
        /// </summary>
        public RateAmountMessage(string mappingCategory, string mappingRate)
        {
            this.StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate);
            this.Rates = new List<Rate>();
        }
        
        [XmlElement]
        public StatusApplicationControl StatusApplicationControl { get; set; }
        
        /// <summary>
        /// Serialized as a Rates wrapper holding Rate items, so an empty list still produces an
        /// empty Rates element.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(Rate))]
        public List<Rate> Rates { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class StatusApplicationControl
    {
        public StatusApplicationControl()
        {
        }

        public StatusApplicationControl(string mappingCategory, string mappingRate)
        {
            this.InvCode = mappingCategory;
            this.RatePlanCode = mappingRate;
        }
        
        [XmlAttribute]
        public string InvCode { get; set; }
        
        [XmlAttribute]
        public string RatePlanCode { get; set; }
    }

    [Serializable, XmlRoot()]
    public class Rate
    {
        public Rate()
        {
        }

        /// <summary>
        /// Dates are written as four-digit year, two-digit month and two-digit day; both price
        /// lists stay null, and null lists are left out of the XML.
        /// </summary>
        public Rate(DateOnly dateFrom, DateOnly dateTo)
        {
            this.Start = dateFrom.ToString("yyyy-MM-dd");
            this.End = dateTo.ToString("yyyy-MM-dd");
        }
        
        [XmlAttribute]
        public string Start { get; set; }
        
        [XmlAttribute]
        public string End { get; set; }
        
        /// <summary>
        /// Each list gets its own wrapper, BaseByGuestAmts or AdditionalGuestAmounts, once the
        /// caller assigns it.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(BaseByGuestAmt))]
        public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }
        
        [XmlArray]
        [XmlArrayItem(typeof(AdditionalGuestAmount))]
        public List<AdditionalGuestAmount> AdditionalGuestAmounts { get; set; }
    }

    [Serializable, XmlRoot()]
    public class BaseByGuestAmt
    {
        public BaseByGuestAmt()
        {
        }

        /// <summary>
        /// ToString("F") uses the current culture's default number of decimals, and the Replace
        /// turns a decimal comma into a point; for example, 12.5 under a comma culture gives
        /// "12,50" and then "12.50".
        /// </summary>
        public BaseByGuestAmt(int occupancy, decimal price)
        {
            this.NumberOfGuests = occupancy.ToString();
            this.AmountAfterTax = price.ToString("F").Replace(",", ".");
        }
        
        [XmlAttribute]
        public string AmountAfterTax { get; set; }
        
        [XmlAttribute]
        public string NumberOfGuests { get; set; }
    }
    
    [Serializable, XmlRoot()]
    public class AdditionalGuestAmount
    {
        public AdditionalGuestAmount()
        {
        }
        
        /// <summary>
        /// Every surcharge written by this constructor gets the same fixed AgeQualifyingCode; the
        /// age bounds become plain integer strings.
        /// </summary>
        public AdditionalGuestAmount(int minAge, int maxAge, decimal price)
        {
            this.AgeQualifyingCode = "8";
            this.MinAge = minAge.ToString();
            this.MaxAge = maxAge.ToString();
            // Zero is written directly as "0.00"; any other price uses the same "F" formatting
            // with a point separator, so 7.25 becomes "7.25".
            this.Amount = price == decimal.Zero ? "0.00" : price.ToString("F").Replace(",", ".");
        }
        
        [XmlAttribute]
        public string AgeQualifyingCode { get; set; }
        
        [XmlAttribute]
        public string MinAge { get; set; }
        
        [XmlAttribute]
        public string MaxAge { get; set; }
        
        [XmlAttribute]
        public string Amount { get; set; }
    }
}
