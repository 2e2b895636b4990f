/*
 * Defines the XML tree for an OTA_HotelRateAmountNotifRQ rate amount notification. The outer
 * PricesDTO class only groups the nested types. The root holds RateAmountMessage entries. Each
 * entry pairs a StatusApplicationControl, which holds a rate plan code, an inventory type code and
 * a start and end date, with Rates, and each rate lists amounts per guest count. Constructors turn
 * typed values into the string attributes the serializer writes. Ints become decimal text, dates
 * become yyyy-MM-dd, and prices become whole minor units with DecimalPlaces "2".
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Booking;

/// <summary>
/// PricesDTO
/// </summary>
public class PricesDTO
{
    /// <summary>
    /// PricesDTO
    /// </summary>
    public PricesDTO()
    {

    }

    /// <summary>
    /// OTA_HotelRateAmountNotifRQ
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class OTA_HotelRateAmountNotifRQ
    {
        /// <summary>
        /// OTA_HotelRateAmountNotifRQ
        /// </summary>
        public OTA_HotelRateAmountNotifRQ()
        {
            // This records the UTC time when the object was built, not when it is sent, in the
            // round-trip "o" format.
            TimeStamp = DateTime.UtcNow.ToString("o");

            // Every root built through this constructor carries these fixed attribute values.
            Target = "Production";

            Version = "1.005";

            // The list starts empty, so callers can add messages without a null check.
            RateAmountMessages = new List<RateAmountMessage>();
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
        [XmlArrayItem(typeof(RateAmountMessage))]
        public List<RateAmountMessage> RateAmountMessages { get; set; } = null!;
    }

    /// <summary>
    /// RateAmountMessage
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class RateAmountMessage
    {
        /// <summary>
        /// RateAmountMessage
        /// </summary>
        public RateAmountMessage()
        {
            // This constructor is also the one XmlSerializer uses, and it pre-creates both
            // children so that they are never null after construction.
            StatusApplicationControl = new StatusApplicationControl();
            Rates = new();
        }

        /// <summary>
        /// RateAmountMessage
        /// </summary>
        public RateAmountMessage(int index, string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
        {
            // The index becomes decimal text, so 3 becomes "3". Uniqueness and order are left to
            // the caller.
            LocatorID = index.ToString();
            // mappingRate goes to RatePlanCode and mappingCategory goes to InvTypeCode. Swapping
            // the arguments sends the codes under the wrong attributes.
            StatusApplicationControl = new StatusApplicationControl
            {
                RatePlanCode = mappingRate,
                InvTypeCode = mappingCategory,
                Start = dateFrom.ToString("yyyy-MM-dd"),
                End = dateTo.ToString("yyyy-MM-dd")
            };

            // Rates is declared nullable, but both constructors start it as an empty list.
            Rates = new List<Rate>();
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
        /// Rates
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(Rate))]
        public List<Rate>? Rates { get; set; }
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
    /// Rate
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class Rate
    {
        /// <summary>
        /// Rate
        /// </summary>
        public Rate()
        {
            // An empty list lets per-occupancy amounts be added right after construction.
            BaseByGuestAmts = new();
        }

        /// <summary>
        /// BaseByGuestAmts
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(BaseByGuestAmt))]
        public List<BaseByGuestAmt> BaseByGuestAmts { get; set; } = null!;
    }

    /// <summary>
    /// BaseByGuestAmt
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class BaseByGuestAmt
    {
        /// <summary>
        /// BaseByGuestAmt
        /// </summary>
        public BaseByGuestAmt()
        {
        }

        /// <summary>
        /// BaseByGuestAmt
        /// </summary>
        public BaseByGuestAmt(int occupancy, decimal price)
        {
            // Convert.ToInt32 rounds price times 100 to the nearest integer, with ties to even.
            // For example, 12.345 becomes 1234.5 and then 1234, while 12.355 becomes 1235.5 and
            // then 1236. A price above 21,474,836.47 throws OverflowException.
            NumberOfGuests = occupancy.ToString();

            // Calculate the amount in cents
            AmountAfterTax = Convert.ToInt32(price * 100).ToString();

            // Set DecimalPlaces to 2
            DecimalPlaces = "2";
        }

        /// <summary>
        /// AmountAfterTax
        /// </summary>
        [XmlAttribute]
        public string AmountAfterTax { get; set; } = null!;
        /// <summary>
        /// DecimalPlaces
        /// </summary>
        [XmlAttribute]
        public string DecimalPlaces { get; set; } = null!;
        /// <summary>
        /// NumberOfGuests
        /// </summary>
        [XmlAttribute]
        public string NumberOfGuests { get; set; } = null!;
    }
}
