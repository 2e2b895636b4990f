/*
 * Carries new reservations. The request holds a list of HotelReservation items, each a full
 * ReservationData body under its own element name, and the response returns such items with a
 * Success text and Bookings.Error entries. Only the request sets an XML namespace on its root and
 * pre-creates its list.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Booking
{
    public class BookingsNewDTO
    {
        [Serializable, XmlRoot]
        public class OTA_HotelResNotifRS
        {
            /// <summary>
            /// The response has no constructor, so both lists stay null and are left out of the
            /// output unless assigned.
            /// </summary>
            [XmlElement]
            public string Success { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(HotelReservation))]
            public List<BookingsNewDTO.HotelReservation> HotelReservations { get; set; }
            
            [XmlArray]
            [XmlArrayItem(typeof(Bookings.Error))]
            public List<Bookings.Error> Errors { get; set; }
        }

        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelResNotifRQ
        {
            public OTA_HotelResNotifRQ()
            {
                HotelReservations = new List<HotelReservation>();
            }

            [XmlArray]
            [XmlArrayItem(typeof(HotelReservation))]
            public List<HotelReservation> HotelReservations { get; set; }
        }

        /// <summary>
        /// Adds no members; the XmlArrayItem typeof(HotelReservation) entries name each item
        /// HotelReservation while the body reuses ReservationData's elements.
        /// </summary>
        [Serializable, XmlRoot]
        [XmlInclude(typeof(Bookings.ReservationData))]
        public class HotelReservation : Bookings.ReservationData
        {
        }
    }
}
