/*
 * Builds the XML body that sets room availability per room category and date span. Request holds
 * an Authentication block plus a periods list, and each Period is one span with its room quantity.
 * A caller constructs Request with the credentials, which also starts an empty list, then appends
 * Period entries before serializing.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.HrsDestinations
{
    public class AvailabilitiesDTO
    {
        public AvailabilitiesDTO()
        {
        }

        [Serializable, XmlRoot("hotel_availability_rates_set_rq", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class Request
        {
            public Request()
            {
            }

            public Request(string company, string user, string password)
            {
                Authentication = new Authentication(company, user, password);
                // The list starts empty here. The parameterless constructor leaves Periods null,
                // and a null list writes no periods element.
                Periods = new List<Period>();
            }

            [XmlElement("authentication")]
            public Authentication Authentication { get; set; }

            [XmlArray("periods")]
            [XmlArrayItem(typeof(Period), ElementName = "period")]
            public List<Period> Periods { get; set; }
        }

        [Serializable, XmlRoot("period")]
        public class Period
        {
            public Period()
            {
            }

            public Period(string mappingCategory, DateOnly dateFrom, DateOnly dateTo, int availability)
            {
                RoomCategory = mappingCategory;
                // Month and day are zero-padded, so month 3, day 7 ends in -03-07. Start and End
                // keep exactly this pattern because they are stored as text.
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
                // The quantity is sent as the element text, so 12 becomes 12, and a zero is still
                // written rather than omitted.
                Availability = availability.ToString();
            }

            [XmlAttribute("room_category_id")]
            public string RoomCategory { get; set; }

            [XmlAttribute("start")]
            public string Start { get; set; }

            [XmlAttribute("end")]
            public string End { get; set; }

            [XmlElement("room_quantity")]
            public string Availability { get; set; }
        }
    }
}
