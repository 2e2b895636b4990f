/*
 * Defines the XML model for a registration exchange through XmlSerializer. The request root is
 * Gemeinde, which holds login data and a Betrieb whose Meldeblatt holds a country key, guest-type
 * counts and guests. NewDataSet with Return is the reply shape, carrying a number, a description
 * and form identifiers. Each class has a parameterless constructor for the serializer, which also
 * creates empty children. A parameterized chain (Gemeinde to Logindaten and Betrieb) fills the
 * fixed values version "2.0" and uvmnr "0".
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.RegistrationModule.Models.Systems.Cardxperts;

public class RegistrationDTO
{
    /// <summary>
    /// An XmlRoot without a name uses the class name, so a serialized request's root element is
    /// "Gemeinde" with a capital G.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class Gemeinde
    {
        public Gemeinde()
        {
            Logindaten = new Logindaten();
            Betrieb = new Betrieb();
        }

        /// <summary>
        /// For example, `new Gemeinde("u", "p", "m", "42", "7")` gives oestat "7" and version
        /// "2.0". It sets Logindaten to User "u", Passwort "p" and Mandant "m", and Betrieb to
        /// betriebnr "42" and uvmnr "0". Logindaten takes password before mandant, unlike the order
        /// of this constructor's parameters.
        /// </summary>
        public Gemeinde(string user, string password, string mandant, string company, string communeId)
        {
            Oestat = communeId;
            Version = "2.0";
            Logindaten = new Logindaten(user, password, mandant);
            Betrieb = new Betrieb(company);
        }

        [XmlAttribute("oestat")]
        public string Oestat { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        /// An XmlElement without a name keeps the property name, so these children are written as
        /// Logindaten and Betrieb with capitals, unlike the lower-case meldeblatt.
        /// </summary>
        [XmlElement]
        public Logindaten Logindaten { get; set; }

        [XmlElement]
        public Betrieb Betrieb { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Logindaten
    {
        /// <summary>
        /// This constructor is needed by XmlSerializer and leaves all three values null, so none of
        /// the user, mandant or passwort elements is written.
        /// </summary>
        public Logindaten()
        {
        }

        public Logindaten(string user, string password, string mandant)
        {
            User = user;
            Mandant = mandant;
            Passwort = password;
        }

        [XmlElement("user")]
        public string User { get; set; }

        [XmlElement("mandant")]
        public string Mandant { get; set; }

        [XmlElement("passwort")]
        public string Passwort { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Betrieb
    {
        public Betrieb()
        {
            Meldeblatt = new Meldeblatt();
        }

        /// <summary>
        /// The parameterless constructor leaves Uvmnr null, which drops the uvmnr attribute. This
        /// one always sets it to "0".
        /// </summary>
        public Betrieb(string company)
        {
            BetriebNr = company;
            Uvmnr = "0";
            Meldeblatt = new Meldeblatt();
        }

        [XmlAttribute("betriebnr")]
        public string BetriebNr { get; set; }

        [XmlAttribute("uvmnr")]
        public string Uvmnr { get; set; }

        [XmlElement("meldeblatt")]
        public Meldeblatt Meldeblatt { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Meldeblatt
    {
        /// <summary>
        /// Starts with an empty Landschl and empty lists. Each list item is written as a repeated
        /// gastart or gast element directly inside meldeblatt.
        /// </summary>
        public Meldeblatt()
        {
            Landschl = new Landschl();
            Gastart = new List<Gastart>();
            Gast = new List<Gast>();
        }

        /// <summary>
        /// The Meldeblatt attributes are strings, and any left null are simply not written.
        /// </summary>
        [XmlAttribute("undef1")]
        public string Undef1 { get; set; }

        [XmlAttribute("undef2")]
        public string Undef2 { get; set; }

        [XmlAttribute("undef3")]
        public string Undef3 { get; set; }

        [XmlAttribute("reisegruppe")]
        public string Reisegruppe { get; set; }

        [XmlAttribute("abgeplant")]
        public string Abgeplant { get; set; }

        /// <summary>
        /// XML names are case-sensitive, and this attribute is written exactly as "Angeplant", with
        /// a capital A.
        /// </summary>
        [XmlAttribute("Angeplant")]
        public string Angeplant { get; set; }

        [XmlAttribute("ankunft")]
        public string Ankunft { get; set; }

        [XmlAttribute("abreise")]
        public string Abreise { get; set; }

        [XmlAttribute("zahlungsart")]
        public string Zahlungsart { get; set; }

        [XmlAttribute("aufenthalte")]
        public string Aufenthalte { get; set; }

        [XmlAttribute("bemerkung")]
        public string Bemerkung { get; set; }

        [XmlAttribute("bearbeiter")]
        public string Bearbeiter { get; set; }

        [XmlAttribute("mblattnr")]
        public string MBlattNr { get; set; }

        [XmlElement("landschl")]
        public Landschl Landschl { get; set; }

        [XmlElement("gastart")]
        public List<Gastart> Gastart { get; set; }

        [XmlElement("gast")]
        public List<Gast> Gast { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Landschl
    {
        /// <summary>
        /// Both count values here and in Gastart are strings, so they are written exactly as the
        /// caller formats them.
        /// </summary>
        [XmlAttribute("anzpers")]
        public string AnzPers { get; set; }

        [XmlAttribute("lschlnr")]
        public string LSchlNr { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Gastart
    {
        [XmlAttribute("anzpers")]
        public string AnzPers { get; set; }

        [XmlAttribute("gastart")]
        public string Art { get; set; }
    }

    /// <summary>
    /// Every guest field is an optional string attribute. Only the ones set appear on the gast
    /// element.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class Gast
    {
        [XmlAttribute("hobby")]
        public string Hobby { get; set; }

        [XmlAttribute("motiv")]
        public string Motiv { get; set; }

        [XmlAttribute("zusatztext")]
        public string Zusatztext { get; set; }

        [XmlAttribute("telefon")]
        public string Telefon { get; set; }

        [XmlAttribute("email")]
        public string Email { get; set; }

        [XmlAttribute("berufssparte")]
        public string Berufssparte { get; set; }

        [XmlAttribute("beruf")]
        public string Beruf { get; set; }

        [XmlAttribute("staatsang")]
        public string Staatsang { get; set; }

        [XmlAttribute("reisedokument")]
        public string Reisedokument { get; set; }

        [XmlAttribute("geschlecht")]
        public string Geschlecht { get; set; }

        [XmlAttribute("gebdatum")]
        public string GebDatum { get; set; }

        [XmlAttribute("ortzusatz")]
        public string OrtZusatz { get; set; }

        [XmlAttribute("ort")]
        public string Ort { get; set; }

        [XmlAttribute("plz")]
        public string Plz { get; set; }

        [XmlAttribute("nation")]
        public string Nation { get; set; }

        [XmlAttribute("pobox")]
        public string PoBox { get; set; }

        [XmlAttribute("strasse2")]
        public string Strasse2 { get; set; }

        [XmlAttribute("strasse")]
        public string Strasse { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("vorname")]
        public string Vorname { get; set; }

        [XmlAttribute("titel")]
        public string Titel { get; set; }

        [XmlAttribute("anrede")]
        public string Anrede { get; set; }

        [XmlAttribute("gastkartenr")]
        public string GastKarteNr { get; set; }

        [XmlAttribute("gasttyp")]
        public string Gasttyp { get; set; }

        [XmlAttribute("gaesteart")]
        public string GaesteArt { get; set; }

        [XmlAttribute("personenid")]
        public string PersonenId { get; set; }

        [XmlAttribute("gastlfdnr")]
        public string GastLfdNr { get; set; }
    }

    /// <summary>
    /// Reads the reply. Its root element must be named NewDataSet, and its child element must be
    /// Return, matching the class and property names.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class NewDataSet
    {
        [XmlElement]
        public Return Return { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Return
    {
        /// <summary>
        /// Parsed as an int, so non-numeric text makes deserialization throw. A missing element
        /// leaves it at 0.
        /// </summary>
        [XmlElement]
        public int Number { get; set; }

        [XmlElement]
        public string Description { get; set; }

        /// <summary>
        /// Both identifiers stay null when the reply does not include them.
        /// </summary>
        [XmlElement]
        public string Meldescheinid { get; set; }

        [XmlElement]
        public string Meldescheinnummer { get; set; }
    }
}
