/*
 * Defines XmlSerializer shapes for an OTA hotel reservation notification carried in a SOAP
 * envelope, and for the matching response. Envelope wraps Body, Body holds OTA_HotelResNotifRQ,
 * and both that request and the response OTA_HotelResNotifRS nest HotelReservations, which holds
 * one HotelReservation built partly from types of the Bookings class. Value-type attributes that
 * may be absent are paired with XmlIgnore'd Specified flags. XmlSerializer reads such a flag to
 * decide whether to write the attribute, and sets it to true when it reads one. Reference-typed
 * members left null are left out of the written XML.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    /// <summary>
    /// Has no state of its own and only scopes the nested types, so outside code names them as
    /// BookingsNewDTO.Envelope, BookingsNewDTO.Error and so on.
    /// </summary>
    public class BookingsNewDTO
    {

        public BookingsNewDTO()
        {
        }

        /// <summary>
        /// XmlRoot without an element name means that, when serialized on its own, the root element
        /// is named OTA_HotelResNotifRS and sits in the OTA 2003/05 namespace.
        /// </summary>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelResNotifRS
        {
            [System.Xml.Serialization.XmlAttribute]
            public string EchoToken { get; set; }
            /// <summary>
            /// TimeStampSpecified false leaves the attribute out when no time is set, instead of
            /// writing DateTime.MinValue.
            /// </summary>
            [System.Xml.Serialization.XmlAttribute]
            public DateTime TimeStamp { get; set; }
            /// <summary>
            /// The flag must stay public and keep this exact name for XmlSerializer to pair it with
            /// TimeStamp. On reading, it becomes true only when the attribute was present;
            /// otherwise TimeStamp keeps default(DateTime).
            /// </summary>
            [XmlIgnore] public bool TimeStampSpecified { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string Target { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string Version { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string PrimaryLangID { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string ResResponseType { get; set; }
            /// <summary>
            /// Success is a plain string element. A null value leaves the element out, while an
            /// empty string writes an empty Success element.
            /// </summary>
            [System.Xml.Serialization.XmlElement]
            public string Success { get; set; }
            [System.Xml.Serialization.XmlElement]
            public HotelReservations HotelReservations { get; set; }
            /// <summary>
            /// Serializes as an Errors wrapper with one Error child per item. A null list writes no
            /// Errors element, and an empty list writes an empty wrapper.
            /// </summary>
            [System.Xml.Serialization.XmlArray]
            [System.Xml.Serialization.XmlArrayItem(typeof(Error))]
            public List<Error> Errors { get; set; }
            public OTA_HotelResNotifRS()
            { }


        }

        /// <summary>
        /// Carries only attributes, so each item renders as an Error element with no content. Any
        /// of the four strings left null drops that attribute.
        /// </summary>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlRoot()]
        public class Error
        {

            [System.Xml.Serialization.XmlAttribute(AttributeName = "Language")]
            public string Language { get; set; }

            [System.Xml.Serialization.XmlAttribute(AttributeName = "Type")]
            public string Type { get; set; }

            [System.Xml.Serialization.XmlAttribute(AttributeName = "Code")]
            public string Code { get; set; }

            [System.Xml.Serialization.XmlAttribute(AttributeName = "ShortText")]
            public string ShortText { get; set; }


            public Error()
            { }



        }

        /// <summary>
        /// Envelope and Body are bound to the SOAP 1.1 envelope namespace, so the serializer can
        /// read or write a whole SOAP message. Header reuses the type from the Bookings class.
        /// </summary>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.xmlsoap.org/soap/envelope/", IsNullable = false)]
        public class Envelope
        {

            [System.Xml.Serialization.XmlElementAttribute()]
            public Bookings.Header Header { get; set; }

            [System.Xml.Serialization.XmlElementAttribute()]
            public Body Body { get; set; }

            public Envelope()
            { }



        }
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.xmlsoap.org/soap/envelope/", IsNullable = false)]
        public class Body
        {

            /// <summary>
            /// The explicit namespace puts the payload in the OTA namespace, instead of the SOAP
            /// namespace that Body's members would otherwise inherit.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.opentravel.org/OTA/2003/05")]
            public OTA_HotelResNotifRQ OTA_HotelResNotifRQ { get; set; }

            public Body()
            { }



        }
        /// <summary>
        /// Mirrors the response's header attributes, but has ResStatus in place of ResResponseType,
        /// and POS and HotelReservations in place of Success and Errors.
        /// </summary>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [System.Xml.Serialization.XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelResNotifRQ
        {
            [System.Xml.Serialization.XmlAttribute]
            public string EchoToken { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public DateTime TimeStamp { get; set; }
            /// <summary>
            /// Works like the response's flag: if a sender sets TimeStamp but leaves this false,
            /// the attribute is not written.
            /// </summary>
            [XmlIgnore] public bool TimeStampSpecified { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string Target { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string Version { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string PrimaryLangID { get; set; }
            [System.Xml.Serialization.XmlAttribute]
            public string ResStatus { get; set; }
            [System.Xml.Serialization.XmlElement]
            public Bookings.POS POS { get; set; }
            [System.Xml.Serialization.XmlElement]
            public HotelReservations HotelReservations { get; set; }
            public OTA_HotelResNotifRQ()
            { }

        }

        /// <summary>
        /// Holds a single HotelReservation rather than a collection, so each message maps to one
        /// reservation.
        /// </summary>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [System.Xml.Serialization.XmlRoot()]
        public class HotelReservations
        {

            [System.Xml.Serialization.XmlElementAttribute()]
            public HotelReservation HotelReservation { get; set; }

            public HotelReservations()
            { }
        }

        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [System.Xml.Serialization.XmlRootAttribute()]
        public class HotelReservation
        {

            /// <summary>
            /// An absent attribute leaves RoomStayReservationSpecified false, so it is told apart from false.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool RoomStayReservation { get; set; }
            [XmlIgnore] public bool RoomStayReservationSpecified { get; set; }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public DateTime CreateDateTime { get; set; }
            /// <summary>
            /// CreateDateTime is written as an xs:dateTime attribute only while this flag is true.
            /// After reading, the flag tells whether the attribute was present at all.
            /// </summary>
            [XmlIgnore] public bool CreateDateTimeSpecified { get; set; }

            /// <summary>
            /// CreatorID is a string attribute, so null omits it without needing a Specified flag.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string CreatorID { get; set; }

            [System.Xml.Serialization.XmlElementAttribute()]
            public Bookings.UniqueID UniqueID { get; set; }

            [System.Xml.Serialization.XmlElementAttribute()]
            public Bookings.RoomStays RoomStays { get; set; }

            /// <summary>
            /// Serializes as a ResGuests wrapper holding one ResGuest element per list item. A null
            /// list writes no wrapper.
            /// </summary>
            [System.Xml.Serialization.XmlArray()]
            [System.Xml.Serialization.XmlArrayItem(typeof(Bookings.ResGuest))]
            public List<Bookings.ResGuest> ResGuests { get; set; }

            [System.Xml.Serialization.XmlElementAttribute()]
            public Bookings.ResGlobalInfo ResGlobalInfo { get; set; }
        }
    }
}
