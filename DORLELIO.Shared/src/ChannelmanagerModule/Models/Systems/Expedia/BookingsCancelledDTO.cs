/*
 * Models the XML of reservation cancellation exchanges in OTA form. An Envelope's Body carries an
 * OTA_CancelRQ with point of sale, reservation ids and Verification details, and a separate
 * OTA_CancelRS root carries success, ids, cancellation info and errors. The nested types are
 * property bags driven by XmlSerializer attributes, with no logic beyond default construction.
 * Header, POS, UniqueID and PersonName come from the Bookings types, so changing those changes
 * this XML as well.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    /// <summary>
    /// The outer class only scopes the nested types; its own instances hold no data.
    /// </summary>
    public class BookingsCancelledDTO
    {
        public BookingsCancelledDTO()
        {
        }

        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class OTA_CancelRS
        {
            [XmlAttribute]
            public string EchoToken { get; set; }

            [XmlAttribute]
            public DateTime TimeStamp { get; set; }
            /// <summary>
            /// XmlSerializer writes TimeStamp only when this is true, and sets it to true when the
            /// attribute is read, so a default DateTime is not sent as if it were a real time.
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
            /// Kept as text: an empty Success element reads as an empty string and a missing one
            /// leaves null, so null means the element was absent.
            /// </summary>
            [XmlElement]
            public string Success { get; set; }

            /// <summary>
            /// Written as repeated UniqueID elements directly under the response, with no wrapping
            /// element.
            /// </summary>
            [XmlElement]
            public List<Bookings.UniqueID> UniqueID { get; set; }

            [XmlElement]
            public CancelInfoRS CancelInfoRS { get; set; }

            /// <summary>
            /// Serialized as an Errors wrapper holding one Error element per item; a null list
            /// writes no wrapper at all.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Error))]
            public List<Error> Errors { get; set; }
        }

        [XmlRoot]
        [Serializable]
        public class CancelInfoRS
        {
            public CancelInfoRS()
            {
                // Created up front so UniqueID is non-null even when the element is absent from
                // the XML being read.
                UniqueID = new Bookings.UniqueID();
            }

            [XmlElement]
            public Bookings.UniqueID UniqueID { get; set; }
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


        /// <summary>
        /// Envelope is the SOAP root for the request only; OTA_CancelRS has its own root and is not
        /// a member of Body.
        /// </summary>
        [XmlRoot(Namespace = "http://schemas.xmlsoap.org/soap/envelope/", IsNullable = false)]
        [XmlType(AnonymousType = true, Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        [Serializable]
        public class Envelope
        {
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
            [XmlElement(Namespace = "http://www.opentravel.org/OTA/2003/05")]
            public OTA_CancelRQ OTA_CancelRQ { get; set; }
        }

        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class OTA_CancelRQ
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
            [XmlAttribute]
            public string ResStatus { get; set; }
            [XmlElement]
            public Bookings.POS POS { get; set; }
            [XmlElement]
            public List<Bookings.UniqueID> UniqueID { get; set; }
            [XmlElement]
            public Verification Verification { get; set; }
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class Verification
        {
            [XmlElement]
            public Bookings.PersonName PersonName { get; set; }
            [XmlElement]
            public List<Vendor> Vendor { get; set; }
            /// <summary>
            /// Inside this class TimeSpan names the nested TimeSpan type with Start and End
            /// attributes, not System.TimeSpan.
            /// </summary>
            [XmlElement]
            public TimeSpan TimeSpan { get; set; }
            [XmlElement]
            public List<AssociatedQuantity> AssociatedQuantity { get; set; }
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class Vendor
        {
            [XmlAttribute]
            public string Code { get; set; }
            [XmlAttribute]
            public string CodeContext { get; set; }
            /// <summary>
            /// The element's text content, read alongside the Code and CodeContext attributes.
            /// </summary>
            [XmlText]
            public string XmlText { get; set; }
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class TimeSpan
        {
            [XmlAttribute]
            public DateTime Start { get; set; }
            /// <summary>
            /// Same Specified pairing as TimeStamp: Start and End are written only when their flags
            /// are true.
            /// </summary>
            [XmlIgnore] public bool StartSpecified { get; set; }
            [XmlAttribute]
            public DateTime End { get; set; }
            [XmlIgnore] public bool EndSpecified { get; set; }
        }

        [XmlRoot]
        [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class AssociatedQuantity
        {
            [XmlAttribute]
            public string Code { get; set; }
            [XmlAttribute]
            public string CodeContext { get; set; }
            /// <summary>
            /// Quantity stays text; nothing here checks that it holds a number.
            /// </summary>
            [XmlAttribute]
            public string Quantity { get; set; }
        }
    }
}
