using System;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    /// <summary>
    /// Container for the booking notification types that the new, modified and cancelled message
    /// containers share (SOAP header, POS, reservation ids, guests, stays and global info).
    /// </summary>
    public class Bookings
    {
        public Bookings()
        {
        }

        /// <summary>
        /// SOAP header of an incoming notification; the messages read nothing from it.
        /// </summary>
        [XmlRoot(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        [XmlType(AnonymousType = true, Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        [Serializable]
        public class Header
        {
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class POS
        {
        }

        /// <summary>
        /// Reservation id as sent by the channel (Type, ID and ID_Context attributes).
        /// </summary>
        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class UniqueID
        {
            [XmlAttribute]
            public string Type { get; set; }
            [XmlAttribute]
            public string ID { get; set; }
            [XmlAttribute]
            public string ID_Context { get; set; }
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class RoomStays
        {
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class ResGuest
        {
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class ResGlobalInfo
        {
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class PersonName
        {
            [XmlElement]
            public string GivenName { get; set; }
            [XmlElement]
            public string Surname { get; set; }
        }
    }
}
