/*
 * Defines the XML shapes for an outgoing registration and its reply, used with XmlSerializer. A
 * Request nests Gemeinde, then Betrieb, then Meldeblatt, which holds guests, a country entry and
 * guest-type counts. Each level's constructor creates its child, so `new Request()` already has a
 * Meldeblatt with a Land and empty Gast and Gastart lists, and callers can fill fields without
 * null checks. Almost every value is a string written exactly as given, so date and number formats
 * are the caller's job. The Response side exposes only an optional error.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.RegistrationModule.Models.Systems.Alturos;

/// <summary>
/// Container for the Alturos XML model: Request is written with the root DORLELIOImport and Response is
/// read from the root answer.
/// </summary>
public class RegistrationDTO
{
    [Serializable]
    [XmlRoot("answer")]
    public class Response
    {

        /// <summary>
        /// Stays null when the reply has no error element, because the serializer only assigns it
        /// when one is present.
        /// </summary>
        [XmlElement("error")]
        public Error Error { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Error
    {
        /// <summary>
        /// These attributes use the same names as the request's betriebnr, mblattnr and oestat, so
        /// an error can carry those identifiers back.
        /// </summary>
        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlAttribute("text")]
        public string Text { get; set; }

        [XmlAttribute("betriebnr")]
        public string BetriebNr { get; set; }

        [XmlAttribute("mblattnr")]
        public string MBlattNr { get; set; }

        [XmlAttribute("oestat")]
        public string Oestat { get; set; }
    }

    [Serializable]
    [XmlRoot("DORLELIOImport")]
    public class Request
    {
        /// <summary>
        /// XmlSerializer also calls this parameterless constructor when reading, so the default
        /// child exists before any elements are read.
        /// </summary>
        public Request()
        {
            Gemeinde = new Gemeinde();
        }

        [XmlElement("gemeinde")]
        public Gemeinde Gemeinde { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Gemeinde
    {
        public Gemeinde()
        {
            Betrieb = new Betrieb();
        }

        [XmlAttribute("oestat")]
        public string Oestat { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        /// A null string is not written as an element, so leaving this unset leaves out
        /// dorlelioProvider.
        /// </summary>
        [XmlElement("dorlelioProvider")]
        public string DorlelioProvider { get; set; }

        [XmlElement("betrieb")]
        public Betrieb Betrieb { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Betrieb
    {
        public Betrieb()
        {
            Meldeblatt = new Meldeblatt();
        }

        [XmlAttribute("betriebnr")]
        public string BetriebNr { get; set; }

        [XmlAttribute("feratel_id")]
        public string FeratelId { get; set; }

        [XmlElement("meldeblatt")]
        public Meldeblatt Meldeblatt { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Meldeblatt
    {
        /// <summary>
        /// With XmlElement on a List, each item becomes a sibling gast or gastart element directly
        /// inside meldeblatt, with no wrapper element. An empty list writes none.
        /// </summary>
        public Meldeblatt()
        {
            Gast = new List<Gast>();
            Land = new Land();
            Gastart = new List<Gastart>();
        }

        [XmlAttribute("registr_form_id_provider")]
        public string RegistrFormIdProvider { get; set; }

        [XmlAttribute("mblattnr")]
        public string MBlattNr { get; set; }

        [XmlAttribute("bearbeiter")]
        public string Bearbeiter { get; set; }

        [XmlAttribute("reisegruppe")]
        public string Reisegruppe { get; set; }

        [XmlAttribute("ankunft")]
        public string Ankunft { get; set; }

        [XmlAttribute("abreise")]
        public string Abreise { get; set; }

        /// <summary>
        /// The property name AbreiseGeplant differs from the XML name: it is written as the
        /// abgeplant attribute.
        /// </summary>
        [XmlAttribute("abgeplant")]
        public string AbreiseGeplant { get; set; }

        [XmlElement("gast")]
        public List<Gast> Gast { get; set; }

        /// <summary>
        /// The property is named Land but is written as the landschl element.
        /// </summary>
        [XmlElement("landschl")]
        public Land Land { get; set; }

        [XmlElement("gastart")]
        public List<Gastart> Gastart { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Gast
    {
        [XmlAttribute("gastlfdnr")]
        public string GastLfdNr { get; set; }

        [XmlAttribute("vorname")]
        public string Vorname { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("gasttyp")]
        public string Gasttyp { get; set; }

        [XmlAttribute("staatsang")]
        public string Staatsang { get; set; }

        [XmlAttribute("email")]
        public string Email { get; set; }

        [XmlAttribute("nation")]
        public string Nation { get; set; }

        [XmlAttribute("plz")]
        public string Plz { get; set; }

        [XmlAttribute("ort")]
        public string Ort { get; set; }

        [XmlAttribute("strasse")]
        public string Strasse { get; set; }

        [XmlAttribute("gebdatum")]
        public string GebDatum { get; set; }

        [XmlAttribute("geschlecht")]
        public string Geschlecht { get; set; }

        /// <summary>
        /// As a value type this attribute is always written, as "true" or "false", and defaults to
        /// false when never set.
        /// </summary>
        [XmlAttribute("zustimmungkartenprod")]
        public bool ZustimmungKartenProd { get; set; }

        [XmlAttribute("reisedokumentart")]
        public string ReisedokumentArt { get; set; }

        [XmlAttribute("reisedokument")]
        public string Reisedokument { get; set; }

        [XmlAttribute("sprache")]
        public string Sprache { get; set; }

        [XmlAttribute("telefon")]
        public string Telefon { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Land
    {
        [XmlAttribute("lschlnr_iso")]
        public string LSchlNrIso { get; set; }

        [XmlAttribute("anzpers")]
        public string AnzPers { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Gastart
    {
        /// <summary>
        /// The attribute shares the name gastart with its element. AnzPers is an int, so it is
        /// always written (0 by default), unlike the string AnzPers on Land.
        /// </summary>
        [XmlAttribute("gastart")]
        public string Art { get; set; }

        [XmlAttribute("anzpers")]
        public int AnzPers { get; set; }
    }
}
