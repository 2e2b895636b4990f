/*
 * Carries reservation modifications. The request holds a list of HotelResModify items, each a full
 * ReservationData body under its own element name, and the response returns such items with a
 * Success text and Bookings.Error entries. Only the request sets an XML namespace on its root and
 * pre-creates its list.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Booking
{
    public class BookingsModifiedDTO
    {
        [Serializable, XmlRoot]
        public class OTA_HotelResModifyNotifRS
        {
            /// <summary>
            /// The response has no constructor, so both lists stay null and are left out of the
            /// output unless assigned.
            /// </summary>
            [XmlElement]
            public string Success { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(HotelResModify))]
            public List<BookingsModifiedDTO.HotelResModify> HotelResModifies { get; set; }
            
            [XmlArray]
            [XmlArrayItem(typeof(Bookings.Error))]
            public List<Bookings.Error> Errors { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelResModifyNotifRQ
        {
            public OTA_HotelResModifyNotifRQ()
            {
                HotelResModifies = new List<HotelResModify>();
            }

            [XmlArray]
            [XmlArrayItem(typeof(HotelResModify))]
            public List<HotelResModify> HotelResModifies { get; set; }
        }

        /// <summary>
        /// Adds no members; the XmlArrayItem typeof(HotelResModify) entries name each item
        /// HotelResModify while the body reuses ReservationData's elements.
        /// </summary>
        [Serializable, XmlRoot]
        [XmlInclude(typeof(Bookings.ReservationData))]
        public class HotelResModify : Bookings.ReservationData
        {
        }
    }
}
