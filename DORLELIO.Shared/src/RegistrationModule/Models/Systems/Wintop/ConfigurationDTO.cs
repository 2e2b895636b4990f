/*
 * Maps an XML reply about a place and its lookup lists to objects through XmlSerializer
 * attributes. The outer ConfigurationDTO has no members and only groups the nested types. The four
 * lists all reuse Klasse, and each list names its items differently.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.RegistrationModule.Models.Systems.Wintop
{
    #region Classes
    public class ConfigurationDTO
    {
        public ConfigurationDTO() { }

        /// <summary>
        /// The root element is "ortdaten", not the class name, so XML with a different root does
        /// not deserialize into this type.
        /// </summary>
        [Serializable]
        [XmlRoot("ortdaten")]
        public class OrtsdatenResponse
        {
            [XmlElement("status")]
            public string Status { get; set; }

            [XmlElement("ortsnummer")]
            public string Ortsnummer { get; set; }

            [XmlElement("ortsname")]
            public string Ortsname { get; set; }

            /// <summary>
            /// None of the lists has an initializer, so code reading the result must allow for a
            /// list that was never set.
            /// </summary>
            [XmlArray("klassen")]
            [XmlArrayItem(typeof(Klasse), ElementName = "klasse")]
            public List<Klasse> Klassen { get; set; }

            [XmlArray("anreisearten")]
            [XmlArrayItem(typeof(Klasse), ElementName = "anreiseart")]
            public List<Klasse> Anreisearten { get; set; }

            [XmlArray("aufenthaltsarten")]
            [XmlArrayItem(typeof(Klasse), ElementName = "aufenthaltsart")]
            public List<Klasse> Aufenthaltsarten { get; set; }

            [XmlArray("anreden")]
            [XmlArrayItem(typeof(Klasse), ElementName = "anrede")]
            public List<Klasse> Anreden { get; set; }
        }

        /// <summary>
        /// Klasse is a shared shape for every lookup entry, so any field can stay null for list
        /// kinds that leave it out.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Klasse
        {
            [XmlElement("nr")]
            public string Nr { get; set; }

            [XmlElement("text")]
            public string Text { get; set; }

            /// <summary>
            /// The property Typ maps to the element "itype", so renaming one without the other
            /// breaks the mapping.
            /// </summary>
            [XmlElement("itype")]
            public string Typ { get; set; }
          
            /// <summary>
            /// The ages and validity values are read as raw text, so callers must parse them and
            /// handle empty or malformed values.
            /// </summary>
            [XmlElement("vonalter")]
            public string VonAlter { get; set; }

            [XmlElement("bisalter")]
            public string BisAlter { get; set; }

            [XmlElement("klassenArt")]
            public string KlassenArt { get; set; }
            
            [XmlElement("validFrom")]
            public string ValidFrom { get; set; }
            
            [XmlElement("validTo")]
            public string ValidTo { get; set; }
        }
        #endregion
    }
}
