using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.HrsDestinations
{
    /// <summary>
    /// Container for the restriction-push message; same envelope and element names as the price
    /// message, but each Period carries one stay rule instead of a price.
    /// </summary>
    public class RestrictionsDTO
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
            /// Parameterless constructor is required by XmlSerializer and leaves Authentication and
            /// Periods null.
            /// </summary>
            public Request()
            {
            }

            /// <summary>
            /// Use this constructor for outgoing messages so that Periods is an initialised empty
            /// list.
            /// </summary>
            public Request(string company, string user, string password)
            {
                Authentication = new Authentication(company: company, user: user, password: password);
                Periods = new List<Period>();
            }
        }

        #region Протокол однвременного обновления цен и доступности отеля и ограничений 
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
            /// Минимальное количество дней
            /// </summary>
            [XmlElement(ElementName = "minimum_stay")]
            public string? MinLOS { get; set; }

            /// <summary>
            /// Максимальное количество дней
            /// </summary>
            [XmlElement(ElementName = "maximum_stay")]
            public string? MaxLOS { get; set; }

            /// <summary>
            /// Closed To Arrival
            /// </summary>
            [XmlElement(ElementName = "arrival_day")]
            public string? CTA { get; set; }

            /// <summary>
            /// Closed To Departure
            /// </summary>
            [XmlElement(ElementName = "departure_day")]
            public string? CTD { get; set; }

            /// <summary>
            /// Доступность
            /// Номерной фонд - битрикс
            /// то что отправляем -> <room_quantity>10</room_quantity>
            /// </summary>
            [XmlElement(ElementName = "room_quantity")]
            public string? Availability { get; set; }

            /// <summary>
            /// Конструктор для ста
            /// </summary>
            public Period(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo, string type, int time, int? availability)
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

                // Only "minlos", in any letter case, sets minimum_stay; every other type string
                // falls through to maximum_stay, so a misspelled type silently becomes a maximum
                // stay rule.
                if (type.ToLower() == "minlos")
                {
                    MinLOS = time.ToString();
                    return;
                }

               // Exactly one of MinLOS or MaxLOS is set; the other stays null and is omitted from
               // the XML.
               MaxLOS = time.ToString();
              
            }

            /// <summary>
            /// Overload for the arrival and departure flags, chosen by the bool argument;
            /// availability is still sent alongside the flag.
            /// </summary>
            public Period(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo, string type, bool status, int? availability)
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

                // Only "cta", in any letter case, sets arrival_day; any other type sets
                // departure_day.
                if (type.ToLower() == "cta")
                {
                    // The flag is inverted: status true (closed) is sent as "false", meaning
                    // arrivals are not allowed. bool.ToString gives "True" or "False", so ToLower
                    // turns it into the XML lowercase form.
                    CTA = (!status).ToString().ToLower();
                    return;
                }

                // Same inversion for departures: status false is sent as "true".
                CTD = (!status).ToString().ToLower();
            }
        }
        #endregion                                
    }
}
