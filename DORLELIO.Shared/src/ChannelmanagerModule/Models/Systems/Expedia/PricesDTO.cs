/*
 * Builds the XML body of an availability and rate update for XmlSerializer. AvailRateUpdateRQ
 * carries Authentication and Hotel elements followed by AvailRateUpdate elements. Each
 * AvailRateUpdate is a DateRange plus a RoomType whose RatePlan holds a Rate with PerOccupancy or
 * PerDay prices. The parameterised constructors fill this chain from credentials, hotel id,
 * mapping codes and dates. The parameterless ones, which XmlSerializer requires, create the child
 * objects ahead of time. Dates and prices are turned into strings up front, so the serializer
 * writes them exactly as formatted here.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    public class PricesDTO
    {
        public PricesDTO()
        {
        }


        /// <summary>
        /// XmlRoot with no arguments names the root after the class and uses no namespace. The root
        /// is AvailRateUpdateRQ, the same name RestrictionsDTO produces, so only the CLR type tells
        /// the two requests apart.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class AvailRateUpdateRQ
        {
            public AvailRateUpdateRQ()
            {
                Authentication = new Authentication();
                Hotel = new Hotel();
                AvailRateUpdate = new List<AvailRateUpdate>();
            }
            /// <summary>
            /// Fills the credentials and hotel id and starts with an empty update list. Callers add
            /// one AvailRateUpdate per room type, rate plan and date range.
            /// </summary>
            public AvailRateUpdateRQ(string username, string password, string hotelId)
            {
                Authentication = new Authentication(username, password);
                Hotel = new Hotel(hotelId);
                AvailRateUpdate = new List<AvailRateUpdate>();
            }


            [XmlElement]
            public Authentication Authentication { get; set; }
            [XmlElement]
            public Hotel Hotel { get; set; }
            /// <summary>
            /// XmlElement on a list writes each item straight under the root as its own
            /// AvailRateUpdate element, with no wrapper. An empty list writes none.
            /// </summary>
            [XmlElement]
            public List<AvailRateUpdate> AvailRateUpdate { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Authentication
        {
            public Authentication()
            {

            }

            public Authentication(string username, string password)
            {
                Username = username;
                Password = password;
            }

            [XmlAttribute("username")]
            public string Username { get; set; }

            [XmlAttribute("password")]
            public string Password { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Hotel
        {
            public Hotel()
            {

            }

            public Hotel(string hotelId)
            {
                Id = hotelId;
            }

            [XmlAttribute("id")]
            public string Id { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class AvailRateUpdate
        {
            public AvailRateUpdate()
            {
                DateRange = new DateRange();
                RoomType = new RoomType();
            }

            /// <summary>
            /// mappingCategory becomes the RoomType id and mappingRate becomes the RatePlan id. The
            /// Rate starts with no currency and null price lists, so callers fill it in afterwards.
            /// </summary>
            public AvailRateUpdate(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
            {
                DateRange = new DateRange(dateFrom, dateTo);
                RoomType = new RoomType(mappingCategory, mappingRate);
            }

            [XmlElement]
            public DateRange DateRange { get; set; }
            [XmlElement]
            public RoomType RoomType { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class DateRange
        {
            public DateRange()
            {

            }

            public DateRange(DateOnly dateFrom, DateOnly dateTo)
            {
                // In "yyyy-MM-dd" the hyphens are literals, so no culture-specific date separator
                // gets in. Month and day are always two digits, for example the fifth of March
                // gives "-03-05" at the end.
                From = dateFrom.ToString("yyyy-MM-dd");
                To = dateTo.ToString("yyyy-MM-dd");
            }


            [XmlAttribute("from")]
            public string From { get; set; }

            [XmlAttribute("to")]
            public string To { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RoomType
        {
            public RoomType()
            {
                RatePlan = new RatePlan();
            }

            public RoomType(string mappingCategory, string mappingRate)
            {
                Id = mappingCategory;
                RatePlan = new RatePlan(mappingRate);
            }

            [XmlAttribute("id")]
            public string Id { get; set; }

            /// <summary>
            /// The closed attributes are strings that are left null unless set, and a null value
            /// omits the attribute.
            /// </summary>
            [XmlAttribute("closed")]
            public string Closed { get; set; }

            [XmlElement]
            public RatePlan RatePlan { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RatePlan
        {
            public RatePlan()
            {
                Rate = new Rate();
            }

            public RatePlan(string mapping)
            {
                Id = mapping;
                Rate = new Rate();
            }

            [XmlAttribute("id")]
            public string Id { get; set; }

            [XmlAttribute("closed")]
            public string Closed { get; set; }

            [XmlElement]
            public Rate Rate { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Rate
        {
            [XmlAttribute("currency")]
            public string Currency { get; set; }

            /// <summary>
            /// Both lists start null, so neither element is written until a list is assigned. Each
            /// item becomes its own element directly under Rate.
            /// </summary>
            [XmlElement]
            public List<PerOccupancy>? PerOccupancy { get; set; }


            [XmlElement]
            public List<PerDay>? PerDay { get; set; }
        }
        [Serializable]
        [XmlRoot]
        public class PerOccupancy
        {
            public PerOccupancy()
            {
            }

            public PerOccupancy(decimal price, int occupancy)
            {
                // "F" uses the current culture's decimal separator and its default number of
                // decimals, and writes no group separators. Replacing the comma therefore only
                // fixes the decimal mark: 1234.5m in a comma culture gives "1234,50", which
                // becomes "1234.50".
                Rate = price.ToString("F").Replace(",", ".");
                Occupancy = occupancy.ToString();
            }
            [XmlAttribute("rate")]
            public string? Rate { get; set; }
            [XmlAttribute("occupancy")]
            public string? Occupancy { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class PerDay
        {
            public PerDay()
            {

            }

            /// <summary>
            /// Formats the price the same way PerOccupancy does, but writes no occupancy attribute.
            /// </summary>
            public PerDay(decimal price)
            {
                Rate = price.ToString("F").Replace(",", ".");
            }

            [XmlAttribute("rate")]
            public string? Rate { get; set; }
        }

    }
}
