/*
 * Builds the XML body of an OTA rate amount notification request for one hotel. The hotel-id
 * constructor stamps TimeStamp, EchoToken and Version and creates an empty RateAmountMessages
 * holder. Callers then add RateAmountMessage entries, each pairing a StatusApplicationControl
 * (room category, rate plan and date range) with a list of Rate items. Each Rate carries base
 * prices per occupancy and extra-guest prices by age band. XmlSerializer writes these classes and
 * leaves out null string attributes and null lists, but it always writes int and decimal
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Vioma
{
    public class PricesDTO
    {
        #region Constructors

        public PricesDTO()
        {

        }

        #endregion

        [Serializable]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelRateAmountNotifRQ
        {
            #region Constructors

            public OTA_HotelRateAmountNotifRQ()
            {
                RateAmountMessages = new RateAmountMessages();
            }

            public OTA_HotelRateAmountNotifRQ(string hotelId)
            {
                // Both stamps use the round-trip "o" format of UTC time, and each is read by its
                // own call to DateTime.UtcNow.
                TimeStamp = DateTime.UtcNow.ToString("o");
                EchoToken = DateTime.UtcNow.ToString("o");
                Version = "5.000";
                RateAmountMessages = new RateAmountMessages(hotelId);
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
            public RateAmountMessages RateAmountMessages { get; set; }
            #endregion

        }


        [Serializable]
        [XmlRoot]
        public class RateAmountMessages
        {
            #region Constructors

            public RateAmountMessages()
            {
                RateAmountMessage = new();
            }
            public RateAmountMessages(string hotelId)
            {
                HotelCode = hotelId;
                RateAmountMessage = new();
            }
            #endregion

            #region Public Properties
            [XmlAttribute]
            public string HotelCode { get; set; }


            /// <summary>
            /// XmlElement on a list writes each RateAmountMessage directly under RateAmountMessages
            /// with no wrapper element, unlike Rates, which XmlArray wraps.
            /// </summary>
            [XmlElement]
            public List<RateAmountMessage> RateAmountMessage { get; set; }


            #endregion

        }


        [Serializable]
        [XmlRoot]
        public class RateAmountMessage
        {
            #region Constructors

            public RateAmountMessage()
            {
                StatusApplicationControl = new();
                Rates = new();
            }
            public RateAmountMessage(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
            {
                StatusApplicationControl = new(mappingCategory, mappingRate, dateFrom, dateTo);
                // Rates starts empty and this constructor adds no prices, so callers must fill it;
                // otherwise an empty Rates element is written.
                Rates = new();
            }

            #endregion

            #region Public Properties

            [XmlElement]
            public StatusApplicationControl StatusApplicationControl { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Rate))]
            public List<Rate> Rates { get; set; }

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
            public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
            {
                InvTypeCode = mappingCategory;
                RatePlanCode = mappingRate;
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
            }

            #endregion

            #region Public Properties

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }
            [XmlAttribute]
            public string InvTypeCode { get; set; }
            [XmlAttribute]
            public string RatePlanCode { get; set; }
            /// <summary>
            /// No constructor in this class sets RatePlanType, so it is written only if a caller
            /// assigns it.
            /// </summary>
            [XmlAttribute]
            public string RatePlanType { get; set; }
            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class Rate
        {
            #region Public Properties

            /// <summary>
            /// Rate has no constructor and never creates its lists, so BaseByGuestAmts and
            /// AdditionalGuestAmounts stay null and are left out of the XML until assigned. Start
            /// and End are plain strings, with no date formatting applied here.
            /// </summary>
            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(BaseByGuestAmt))]
            public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }


            [XmlArray]
            [XmlArrayItem(typeof(AdditionalGuestAmount))]
            public List<AdditionalGuestAmount> AdditionalGuestAmounts { get; set; }

            #endregion

        }

        [Serializable]
        [XmlRoot]
        public class BaseByGuestAmt
        {
            #region Public Properties
            /// <summary>
            /// This fixed default is written on every base amount; the initializer runs before
            /// either constructor body, so both constructors keep it.
            /// </summary>
            [XmlAttribute]
            public int AgeQualifyingCode { get; set; } = 10;
            #endregion

            #region Constructors

            public BaseByGuestAmt()
            {

            }

            /// <summary>
            /// Each entry covers one occupancy: for example, (2, 120.50m) writes NumberOfGuests 2
            /// and AmountAfterTax 120.50.
            /// </summary>
            public BaseByGuestAmt(int occupancy, decimal price)
            {
                NumberOfGuests = occupancy;
                AmountAfterTax = price;
            }

            #endregion

            #region Public Properties
            [XmlAttribute]
            public decimal AmountAfterTax { get; set; }

            [XmlAttribute]
            public int NumberOfGuests { get; set; }
            #endregion

        }
        [Serializable]
        [XmlRoot]
        public class AdditionalGuestAmount
        {
            #region Public Properties
            /// <summary>
            /// This fixed default differs from BaseByGuestAmt's, and both constructors keep it
            /// because the initializer runs first.
            /// </summary>
            [XmlAttribute]
            public int AgeQualifyingCode { get; set; } = 8;
            #endregion

            #region Constructors

            public AdditionalGuestAmount()
            {

            }

            public AdditionalGuestAmount(int ageFrom, int ageTo, decimal price)
            {
                // MinAge is a string so it can stay null and be omitted: an ageFrom of 0 or below
                // writes no MinAge, while MaxAge, an int, is always written. A non-positive ageTo
                // is raised to 1, so (0, 0, 15m) gives only MaxAge 1 and Amount 15, and (3, 12,
                // 25m) gives MinAge "3", MaxAge 12 and Amount 25.
                if (ageFrom > 0)
                {
                    MinAge = ageFrom.ToString();
                }
                if (ageTo <= 0)
                {
                    ageTo = 1;
                }
                MaxAge = ageTo;
                Amount = price;
            }

            #endregion

            #region Public Properties

            [XmlAttribute]
            public decimal Amount { get; set; }


            [XmlAttribute]
            public string MinAge { get; set; }

            [XmlAttribute]
            public int MaxAge { get; set; }
            #endregion

        }
        
    }

}
