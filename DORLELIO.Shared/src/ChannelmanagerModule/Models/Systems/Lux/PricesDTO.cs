/*
 * Builds the XML request that sends rate amounts per room category, rate plan and date range,
 * serialized with XmlSerializer. The caller creates OTA_HotelRateAmountNotifRQ with agent duty
 * code, requestor id and hotel code. It then adds RateAmountMessage entries to RateAmountMessages,
 * adds Rate entries to each message, and adds BaseByGuestAmt prices per occupancy to each rate.
 * Each constructor starts its lists empty, so anything not added is written as an empty wrapper or
 * not at all.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Lux;

public class PricesDTO{

    #region Tarifas
    [Serializable]
    [XmlRoot]
    public class OTA_HotelRateAmountNotifRQ
    {
        public OTA_HotelRateAmountNotifRQ()
        {
            
        }

        /// <summary>
        /// id goes to the requestor in POS and hotelId to the HotelCode attribute of
        /// RateAmountMessages. Both are strings, so an argument mix-up is not caught.
        /// </summary>
        public OTA_HotelRateAmountNotifRQ(string agentDutyCode, string id, string hotelId)
        {
            POS = new POS(agentDutyCode, id);
            RateAmountMessages = new RateAmountMessages(hotelId);
        }

        [XmlElement]
        public POS? POS {get;set;}
        [XmlElement]
        public RateAmountMessages? RateAmountMessages {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class POS
    {
        public POS()
        {
            
        }

        public POS(string agentDutyCode, string id)
        {
            Source = new Source(agentDutyCode, id);
        }

        [XmlElement]
        public Source? Source {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Source{

        public Source()
        {
            
        }
        public Source(string agentDutyCode, string id)
        {
            AgentDutyCode = agentDutyCode;
            RequestorID = new RequestorID(id);
        }

        [XmlAttribute]
        public string? AgentDutyCode {get;set;}
        [XmlElement]
        public RequestorID? RequestorID {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RequestorID
    {
        public RequestorID()
        {
            
        }

        public RequestorID(string id)
        {
            ID = id;
        }

        [XmlAttribute]
        public string? ID {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RateAmountMessages
    {

        public RateAmountMessages()
        {
            
        }
        
        /// <summary>
        /// The message list starts empty. The caller fills it, otherwise the request carries no
        /// rates.
        /// </summary>
        public RateAmountMessages(string hotelId)
        {
            HotelCode = hotelId;
            RateAmountMessage = new List<RateAmountMessage>();
        }

        [XmlAttribute]
        public string? HotelCode {get;set;}
        /// <summary>
        /// XmlElement on the list writes each RateAmountMessage as a repeated child of
        /// RateAmountMessages, with no extra wrapper element.
        /// </summary>
        [XmlElement]
        public List<RateAmountMessage>? RateAmountMessage {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RateAmountMessage
    {
        public RateAmountMessage()
        {
            
        }

        /// <summary>
        /// The constructor creates an empty Rates list. It does not add any Rate, and the caller
        /// must add at least one with prices to send amounts.
        /// </summary>
        public RateAmountMessage(string locatorId, string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            LocatorID = locatorId;
            StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate, dateFrom, dateTo);
            Rates = new List<Rate>();
        }

        [XmlAttribute]
        public string LocatorID {get;set;}
        [XmlElement]
        public StatusApplicationControl StatusApplicationControl {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(Rate))]
        public List<Rate> Rates {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class StatusApplicationControl
    {

        public StatusApplicationControl()
        {
            
        }

        /// <summary>
        /// Start and End use the custom pattern yyyy-MM-dd. The category mapping becomes
        /// InvTypeCode and the rate mapping becomes RatePlanCode.
        /// </summary>
        public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            Start = dateFrom.ToString("yyyy-MM-dd");
            End = dateTo.ToString("yyyy-MM-dd");
            InvTypeCode = mappingCategory;
            RatePlanCode = mappingRate;
        }

        [XmlAttribute]
        public string Start {get;set;}
        [XmlAttribute]
        public string End {get;set;}
        [XmlAttribute]
        public string InvTypeCode {get;set;}
        [XmlAttribute]
        public string RatePlanCode {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Rate
    {
        /// <summary>
        /// The empty list lets callers add guest prices without a null check. It is also written as
        /// an empty wrapper if left empty.
        /// </summary>
        public Rate()
        {
            BaseByGuestAmts = new List<BaseByGuestAmt>();
        }

        [XmlArray]
        [XmlArrayItem(typeof(BaseByGuestAmt))]
        public List<BaseByGuestAmt> BaseByGuestAmts {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class BaseByGuestAmt
    {

        public BaseByGuestAmt(){
            
        }
        /// <summary>
        /// For example, occupancy 2 and price 89.5 give NumberOfGuests "2" and AmountAfterTax
        /// "89.50" in a culture using two decimal digits.
        /// </summary>
        public BaseByGuestAmt(int occupancy, decimal price)
        {
            NumberOfGuests = occupancy.ToString();
            // The F format follows the current culture's decimal separator. Replacing the comma
            // makes a culture such as German, which would give "89,50", produce "89.50" as well. F
            // adds no group separators.
            AmountAfterTax = price.ToString("F").Replace(",", ".");
        }

        [XmlAttribute]
        public string AmountAfterTax {get;set;}
        [XmlAttribute]
        public string NumberOfGuests {get;set;}
    }
    #endregion
}
