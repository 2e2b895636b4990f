/*
 * Builds the XML of an availability and rate update that sends stay restrictions instead of
 * prices. Its types repeat PricesDTO's chain of AvailRateUpdateRQ, Authentication, Hotel,
 * AvailRateUpdate, DateRange and RoomType, except that RatePlan holds a Restrictions element. The
 * copies are distinct nested types, so objects from one chain cannot be placed in the other's
 * tree, even though both write the same element names. Every restriction value is a string, and
 * any left null is dropped from the output.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    public class RestrictionsDTO
    {
        public RestrictionsDTO()
        {
        }


        /// <summary>
        /// Serializes to a root element named AvailRateUpdateRQ with no namespace, the same as the
        /// prices request.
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
            /// Fills the credentials and hotel id. The update list starts empty and has to be
            /// filled before serializing, or the request carries no updates.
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
            /// The room mapping goes to RoomType.Id and the rate mapping to RatePlan.Id. The new
            /// RatePlan brings an empty Restrictions for the caller to fill.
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
                // Uses the same literal-hyphen format as the prices request, so both requests
                // write date ranges identically.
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
            /// A null value omits the attribute, so a room type is only marked closed when a value
            /// is assigned.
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
            /// <summary>
            /// Both constructors create Restrictions, so every serialized rate plan carries a
            /// Restrictions element, even when it has no attributes.
            /// </summary>
            public RatePlan()
            {
                Restrictions = new Restrictions();
            }

            public RatePlan(string mapping)
            {
                Id = mapping;
                Restrictions = new Restrictions();
            }

            [XmlAttribute("id")]
            public string Id { get; set; }

            [XmlAttribute("closed")]
            public string Closed { get; set; }

            [XmlElement]
            public Restrictions Restrictions { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Restrictions
        {
            /// <summary>
            /// Values are written verbatim. Nothing here converts bools or numbers, so callers must
            /// supply the final text, and a null leaves that restriction out.
            /// </summary>
            [XmlAttribute("closedToArrival")]
            public string ClosedToArrival { get; set; }

            [XmlAttribute("closedToDeparture")]
            public string ClosedToDeparture { get; set; }

            /// <summary>
            /// The length-of-stay limits are plain strings, and nothing here checks that MinLOS
            /// does not exceed MaxLOS.
            /// </summary>
            [XmlAttribute("minLOS")]
            public string MinLOS { get; set; }

            [XmlAttribute("maxLOS")]
            public string MaxLOS { get; set; }
        }
    }
}
