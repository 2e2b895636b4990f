/*
 * Wraps three credentials so that each is written as a CDATA section. The plain string properties
 * are ignored by the serializer, and the paired CDATA properties stand in for them under the
 * element names. On serialization each getter builds a fresh CDATA node from its string. On
 * deserialization each setter copies the node text back, so both directions go through the same
 * string properties.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.HrsDestinations
{
    [Serializable, XmlRoot("authentication")]
    public class Authentication
    {
        public Authentication()
        {

        }

        public Authentication(string company, string user, string password)
        {
            Company = company;
            User = user;
            Password = password;
        }

        /// <summary>
        /// Excluded from the XML so that company is emitted only once, through CompanyCDATA.
        /// </summary>
        [XmlIgnore]
        public string Company { get; set; }

        [XmlElement("company")]
        public XmlCDataSection CompanyCDATA
        {
            get
            {
                // The throwaway XmlDocument only serves as a node factory. The CDATA node keeps
                // the raw text, so characters like < or & are written unescaped.
                XmlDocument xmlDoc = new XmlDocument();
                return xmlDoc.CreateCDataSection(Company);
            }
            set
            {
                Company = value.Value;
            }
        }

        [XmlIgnore]
        public string User { get; set; }

        [XmlElement("user")]
        public XmlCDataSection UserCDATA
        {
            get
            {
                XmlDocument xmlDoc = new XmlDocument();
                return xmlDoc.CreateCDataSection(User);
            }
            set
            {
                User = value.Value;
            }
        }

        [XmlIgnore]
        public string Password { get; set; }

        [XmlElement("password")]
        public XmlCDataSection PasswordCDATA
        {
            get
            {
                XmlDocument xmlDoc = new XmlDocument();
                return xmlDoc.CreateCDataSection(Password);
            }
            set
            {
                Password = value.Value;
            }
        }
    }
}
