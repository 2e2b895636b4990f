/*
 * Models the XML of a reservation modification notice in OTA form. A SOAP Envelope's Body carries
 * an OTA_HotelResModifyNotifRQ with point of sale and one HotelResModify, and a separate
 * OTA_HotelResModifyNotifRS root holds the reply's success, the echoed modification and errors.
 * The types only describe XmlSerializer mapping; room stays, guests, ids and global info reuse the
 * Bookings types, so their XML shape is decided there.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    /// <summary>
    /// Groups the nested types; Error and Envelope here are distinct types from the same-named
    /// classes in the cancellation model.
    /// </summary>
    public class BookingsModifiedDTO
    {
        public BookingsModifiedDTO()
        {
        }

        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class OTA_HotelResModifyNotifRS
        {
            [XmlAttribute]
            public string EchoToken { get; set; }
            [XmlAttribute]
            public DateTime TimeStamp { get; set; }
            /// <summary>
            /// TimeStamp is written only when this flag is true, and reading a TimeStamp attribute
            /// sets it to true.
            /// </summary>
            [XmlIgnore] public bool TimeStampSpecified { get; set; }
            [XmlAttribute]
            public string Target { get; set; }
            [XmlAttribute]
            public string Version { get; set; }
            [XmlAttribute]
            public string PrimaryLangID { get; set; }
            [XmlAttribute]
            public string ResResponseType { get; set; }
            /// <summary>
            /// A present Success element reads as a string, empty if it has no text, while an
            /// absent one leaves null.
            /// </summary>
            [XmlElement]
            public string Success { get; set; }
            /// <summary>
            /// The reply carries the same HotelResModifies structure as the request.
            /// </summary>
            [XmlElement]
            public HotelResModifies HotelResModifies { get; set; }
            /// <summary>
            /// Written as an Errors wrapper with one Error element per item; left null when no
            /// wrapper is read.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Error))]
            public List<Error> Errors { get; set; }
        }

        [XmlRoot]
        [Serializable]
        public class Error
        {
            [XmlAttribute]
            public string Language { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string ShortText { get; set; }
        }


        [XmlRoot(Namespace = "http://schemas.xmlsoap.org/soap/envelope/", IsNullable = false)]
        [XmlType(AnonymousType = true, Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        [Serializable]
        public class Envelope
        {
            /// <summary>
            /// Header is the Bookings header type, the same one the cancellation envelope uses.
            /// </summary>
            [XmlElement]
            public Bookings.Header Header { get; set; }
            [XmlElement]
            public Body Body { get; set; }
        }

        [XmlRoot(Namespace = "http://schemas.xmlsoap.org/soap/envelope/", IsNullable = false)]
        [XmlType(AnonymousType = true, Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        [Serializable]
        public class Body
        {

            /// <summary>
            /// The namespace is set here because the element would otherwise take the SOAP
            /// namespace of Body.
            /// </summary>
            [XmlElement(Namespace = "http://www.opentravel.org/OTA/2003/05")]
            public OTA_HotelResModifyNotifRQ OTA_HotelResModifyNotifRQ { get; set; }
        }

        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class OTA_HotelResModifyNotifRQ
        {
            [XmlAttribute]
            public string EchoToken { get; set; }
            [XmlAttribute]
            public DateTime TimeStamp { get; set; }
            [XmlIgnore] public bool TimeStampSpecified { get; set; }
            [XmlAttribute]
            public string Target { get; set; }
            [XmlAttribute]
            public string Version { get; set; }
            [XmlAttribute]
            public string PrimaryLangID { get; set; }
            /// <summary>
            /// ResStatus is a free string; nothing here restricts its values.
            /// </summary>
            [XmlAttribute]
            public string ResStatus { get; set; }
            [XmlElement]
            public Bookings.POS POS { get; set; }
            [XmlElement]
            public HotelResModifies HotelResModifies { get; set; }
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class HotelResModifies
        {
            /// <summary>
            /// Holds a single HotelResModify, not a list.
            /// </summary>
            [XmlElement]
            public HotelResModify HotelResModify { get; set; }
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class HotelResModify
        {
            /// <summary>
            /// The Specified flags let an absent attribute be told apart from false or a default
            /// date.
            /// </summary>
            [XmlAttribute]
            public bool RoomStayReservation { get; set; }
            /// <summary>
            /// For example, RoomStayReservation="false" in the XML gives false with this flag true,
            /// while no attribute gives false with this flag false.
            /// </summary>
            [XmlIgnore] public bool RoomStayReservationSpecified { get; set; }

            /// <summary>
            /// CreateDateTime uses the same pairing, so DateTime.MinValue with
            /// CreateDateTimeSpecified false means the attribute was absent.
            /// </summary>
            [XmlAttribute]
            public DateTime CreateDateTime { get; set; }
            [XmlIgnore] public bool CreateDateTimeSpecified { get; set; }

            /// <summary>
            /// CreatorID stays text with no format check.
            /// </summary>
            [XmlAttribute]
            public string CreatorID { get; set; }

            [XmlElement]
            public Bookings.UniqueID UniqueID { get; set; }

            [XmlElement]
            public Bookings.RoomStays RoomStays { get; set; }

            /// <summary>
            /// Guests come inside a ResGuests wrapper, one child element per list item.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Bookings.ResGuest))]
            public List<Bookings.ResGuest> ResGuests { get; set; }

            [XmlElement]
            public Bookings.ResGlobalInfo ResGlobalInfo { get; set; }
        }
    }
}
