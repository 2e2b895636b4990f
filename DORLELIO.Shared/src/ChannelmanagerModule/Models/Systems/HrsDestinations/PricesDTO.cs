using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.HrsDestinations
{
    /// <summary>
    /// Container for the rate-push message: a Request envelope holding credentials and a list of
    /// Period entries, each of which fills exactly one of the three price elements.
    /// </summary>
    public class PricesDTO
    {
        /// <summary>
        ///  Сериалилзатор
        /// 
        ///  <hotel_availability_rates_set_rq xmlns="https://zimmer.im-web.de/Schnittstellen/xmlschema">
        ///      <authentication company="" user="" password="" />
        ///      <periods>
        ///          <period room_category_id="" rate_type="" start="2024-01-12" end="2024-01-12">
        ///              <rate>90.00</rate>
        ///      </period>
        ///      <period></period>
        ///      <period></period>
        ///      </periods>
        ///  </hotel_availability_rates_set_rq>
        /// </summary>
        [Serializable(), XmlRoot(ElementName = "hotel_availability_rates_set_rq", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class Request
        {
            /// <summary>
            ///         Аутентификация
            /// 
            ///         <authentication company="COMPANY" user="USER" password="PASSWORD" />
            /// </summary>
            [XmlElement(ElementName = "authentication")]
            public Authentication Authentication { get; set; }

            /// <summary>
            /// Данные тарифов 
            /// </summary>
            [XmlArray(ElementName = "periods"), XmlArrayItem(typeof(Period), ElementName = "period")]
            public List<Period> Periods { get; set; }

            /// <summary>
            /// Parameterless constructor is required by XmlSerializer; it leaves Authentication and
            /// Periods null, so a Request built this way serializes without those elements until
            /// they are assigned.
            /// </summary>
            public Request()
            {
            }

            /// <summary>
            /// Use this constructor when building an outgoing message, so that Periods starts as an
            /// empty list and callers can Add to it directly.
            /// </summary>
            public Request(string company, string user, string password)
            {    
                Authentication = new Authentication(company: company, user: user, password: password);
                 // An empty list still serializes as an empty periods element, so a request with
                 // no periods is sent as a valid but empty update.
                 Periods = new List<Period>();
            }
        }
        #region Протокол однвременного обновления цен и доступности отеля
        /// <summary>
        /// А еще есть протокол одновременного обновления цен и доступности отеля. В каркас hotel_availability_rates_set_rq вкладывается период, в пределах которого обновляются данные:
        /*
            <period room_category_id="4v0j" rate_type="StandardPreis" start="2013-02-04" end="2013-02-04">
                <rate>90.00</rate>
                <rate_single_occupancy>84.00</rate_single_occupancy>
                <surcharge_extra_bed_pp>18.00</surcharge_extra_bed_pp >
                <room_quantity>10</room_quantity>
            </period>*/
        /// </summary>
        [Serializable(), XmlRoot(ElementName = "period")]
        public class Period
        {
            /// <summary>
            ///     Конструктор для инициализации
            /// </summary>
            public Period()
            {

            }
            /// <summary>
            /// категория
            /// РасширенныйНомер - индификация битрикс
            /// </summary>
            [XmlAttribute(AttributeName = "room_category_id")]
            public string RoomCategory { get; set; }

            /// <summary>
            /// Начало
            /// </summary>
            [XmlAttribute(AttributeName = "start")]
            public string Start { get; set; }

            /// <summary>
            /// Окончание
            /// </summary>
            [XmlAttribute(AttributeName = "end")]
            public string End { get; set; }

            /// <summary>
            /// тарифный план
            /// СистемнаяНастройкаТарифов - индификация битрикс
            /// </summary>
            [XmlAttribute(AttributeName = "rate_type")]
            public string RateType { get; set; }

            /// <summary>
            /// стоимость
            /// Цена - битрикс
            /// то что отправляем ->  <rate>90.00</rate>
            /// </summary>
            [XmlElement(ElementName = "rate")]
            public string Rate { get; set; }

            /// <summary>
            /// стоимость
            /// Цена - битрикс
            /// то что отправляем -> <rate_single_occupancy>84.00</rate_single_occupancy>
            /// </summary>
            [XmlElement(ElementName = "rate_single_occupancy")]
            public string RateSingle { get; set; }

            /// <summary>
            /// стоимость
            /// Цена - битрикс
            /// то что отправляем -> <surcharge_extra_bed_pp>18.00</surcharge_extra_bed_pp >
            /// </summary>
            [XmlElement(ElementName = "surcharge_extra_bed_pp")]
            public string RateSurcharge { get; set; }
            /// <summary>
            /// Доступность
            /// НомернойФонд - битрикс
            /// то что отправляем -> <room_quantity>10</room_quantity>
            /// </summary>
            [XmlElement(ElementName = "room_quantity")]
            public string Availability { get; set; }

            /// <summary>
            /// Конструктор для ста
            /// </summary>
            public Period(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo, decimal rate, int? availability, string priceType)
            {
                // номер категории в HRS
                RoomCategory = mappingCategory;
                // код тарифа
                RateType = mappingRate;
                // дата ОТ
                Start = dateFrom.ToString("yyyy-MM-dd");
                // дата ДО
                End = dateTo.ToString("yyyy-MM-dd");
                // доступность
                Availability = availability?.ToString();

                // priceType selects which single price element is filled; the others stay null and
                // XmlSerializer omits them. Comparison is by ToLower, so "Standard" and "STANDARD"
                // match too.
                if (priceType.ToLower() == "standard")
                {
                    // "F" formats with two decimals in the current culture; replacing the comma
                    // forces a dot separator, e.g. 90 becomes "90,00" under a comma culture and is
                    // sent as "90.00".
                    Rate = rate.ToString("F").Replace(",", ".");
                    return;
                }

                // Returning after each match keeps exactly one price element per period; any
                // unrecognised priceType sends only dates, category, rate type and any room_quantity.
                if (priceType.ToLower() == "single")
                {
                    RateSingle = rate.ToString("F").Replace(",", ".");
                    return;
                }

                // A null priceType throws NullReferenceException at the first ToLower call, before
                // any price is set.
                if (priceType.ToLower() == "surcharge")
                {
                    RateSurcharge = rate.ToString("F").Replace(",", ".");
                }
            }
        }
        #endregion
    }
}
