/*
 * Builds the XML request ("msrq") for one registration and reads back the reply ("msrs"), using
 * XmlSerializer attributes on nested classes. The outer RegistrationDTO only groups them. A
 * Request carries header fields, a list of Gast entries and an optional list of Gruppenklasse
 * counts. The Response returns the registration number and result fields. Dates, flags and amounts
 * are strings, so the caller fixes their text format on the way out and parses it on the way back.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.RegistrationModule.Models.Systems.Wintop
{
    #region Serializations
    public class RegistrationDTO
    {
        public RegistrationDTO() { }
        #region Classes
        /// <summary>
        /// The element names in the attributes, not the property names, decide the wire format.
        /// </summary>
        [Serializable]
        [XmlRoot("msrq")]
        public class Request
        {
            /// <summary>
            /// Only Gaeste is created here. Gruppenklassen stays null unless set, and XmlSerializer
            /// leaves a null list out of the output, while an empty Gaeste list still writes an
            /// empty "gaeste" element.
            /// </summary>
            public Request()
            {
                Gaeste = new List<Gast>();
            }

            [XmlElement("action")]
            public string Action { get; set; }

            [XmlElement("source")]
            public string Source { get; set; }

            [XmlElement("subsource")]
            public string Subsource { get; set; }

            [XmlElement("version")]
            public string Version { get; set; }

            [XmlElement("ortid")]
            public string OrtId { get; set; }

            [XmlElement("hausid")]
            public string HausId { get; set; }

            [XmlElement("externereferenz")]
            public string ExterneReferenz { get; set; }

            [XmlElement("meldescheinnummer")]
            public string MeldescheinNummer { get; set; }

            /// <summary>
            /// Anreise and Abreise are plain strings, so whoever fills them picks the date format
            /// sent.
            /// </summary>
            [XmlElement("anreise")]
            public string Anreise { get; set; }

            [XmlElement("abreise")]
            public string Abreise { get; set; }

            /// <summary>
            /// This is a string rather than a bool, so the exact text of the flag is the caller's
            /// choice. The same goes for SendEmailEgc and BerechneBeitrag.
            /// </summary>
            [XmlElement("werbeemailerlaubt")]
            public string WerbeEmailErlaubt { get; set; }

            [XmlElement("firma1")]
            public string Firma1 { get; set; }

            /// <summary>
            /// Firma2 maps to the element "firma" while Firma1 maps to "firma1". The XML names, not
            /// the property numbers, are what the receiver sees.
            /// </summary>
            [XmlElement("firma")]
            public string Firma2 { get; set; }

            [XmlElement("behindertenausweisnr")]
            public string BehindertenAusweisNr { get; set; }

            [XmlElement("autonummer")]
            public string Autonummer { get; set; }

            [XmlElement("aufmerksamdurch")]
            public string AufmerksamDurch { get; set; }

            [XmlElement("anreiseart")]
            public string AnreiseArt { get; set; }

            [XmlElement("aufenthaltsgrund")]
            public string Aufenthaltsgrund { get; set; }

            [XmlElement("sendemailegc")]
            public string SendEmailEgc { get; set; }

            [XmlElement("berechnebeitrag")]
            public string BerechneBeitrag { get; set; }

            /// <summary>
            /// Inside this array each guest is written as "Gast" with a capital G. The XmlRoot
            /// "gast" on the class applies only when a Gast is serialized on its own.
            /// </summary>
            [XmlArray("gaeste")]
            [XmlArrayItem(typeof(Gast), ElementName = "Gast")]
            public List<Gast> Gaeste { get; set; }

            /// <summary>
            /// Items are written as "gruppenklasse" elements under "gruppenklassen", and the
            /// element is left out while the list is null.
            /// </summary>
            [XmlArray("gruppenklassen")]
            [XmlArrayItem(typeof(Gruppenklasse), ElementName = "gruppenklasse")]
            public List<Gruppenklasse> Gruppenklassen { get; set; }
        }

        /// <summary>
        /// Klasse and Typ are free strings, so they must match codes the receiving system knows.
        /// </summary>
        [Serializable]
        [XmlRoot("gast")]
        public class Gast
        {
            [XmlElement("externereferenz")]
            public string ExterneReferenz { get; set; }

            [XmlElement("nachname")]
            public string Nachname { get; set; }

            [XmlElement("vorname")]
            public string Vorname { get; set; }

            [XmlElement("geburtsdatum")]
            public string Geburtsdatum { get; set; }

            [XmlElement("anrede")]
            public string Anrede { get; set; }

            [XmlElement("nationalitaet")]
            public string Nationalitaet { get; set; }

            [XmlElement("passnummer")]
            public string Passnummer { get; set; }

            [XmlElement("strasse")]
            public string Strasse { get; set; }

            [XmlElement("land")]
            public string Land { get; set; }

            [XmlElement("plz")]
            public string Plz { get; set; }

            [XmlElement("ort")]
            public string Ort { get; set; }

            [XmlElement("email")]
            public string Email { get; set; }

            [XmlElement("wieoft")]
            public string WieOft { get; set; }

            [XmlElement("klasse")]
            public string Klasse { get; set; }

            [XmlElement("typ")]
            public string Typ { get; set; }
        }

        /// <summary>
        /// Anzahl is a non-nullable int, so XmlSerializer always writes it, as 0 when never set.
        /// </summary>
        [Serializable]
        [XmlRoot("gruppenklasse")]
        public class Gruppenklasse
        {
            [XmlElement("klasse")]
            public string Klasse { get; set; }

            [XmlElement("typ")]
            public string Typ { get; set; }

            [XmlElement("anzahl")]
            public int Anzahl { get; set; }
        }

        /// <summary>
        /// Response is the root "msrs". Every field is a string, so ResultCode is compared as text,
        /// and amounts such as KbBetrag and FvBetrag need parsing before use.
        /// </summary>
        [Serializable]
        [XmlRoot("msrs")]
        public class Response
        {
            [XmlElement("version")]
            public string Version { get; set; }

            [XmlElement("meldescheinnummer")]
            public string MeldescheinNummer { get; set; }

            [XmlElement("externereferenz")]
            public string ExterneReferenz { get; set; }

            [XmlElement("resultCode")]
            public string ResultCode { get; set; }

            [XmlElement("resultMessage")]
            public string ResultMessage { get; set; }

            [XmlElement("pdf")]
            public string Pdf { get; set; }

            [XmlElement("qr")]
            public string Qr { get; set; }

            [XmlElement("qrpage")]
            public string QrPage { get; set; }

            [XmlElement("egcsent")]
            public string EgcSent { get; set; }

            [XmlElement("kbbetrag")]
            public string KbBetrag { get; set; }

            [XmlElement("fvbetrag")]
            public string FvBetrag { get; set; }

            [XmlElement("hmc")]
            public string Hmc { get; set; }

            [XmlElement("tim")]
            public string Tim { get; set; }
        }
        #endregion
    }
    #endregion
}
