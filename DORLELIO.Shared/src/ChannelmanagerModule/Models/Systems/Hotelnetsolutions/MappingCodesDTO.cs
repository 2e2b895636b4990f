/*
 * Defines the XML shapes for two lookup exchanges with the Hotelnetsolutions channel manager: one
 * lists a hotel's extras, the other lists its rooms, rate plans and packages. Each exchange has a
 * request type and a response type, nested in their own inner class. A request is built from
 * environment and credential strings through constructors that chain down to POS, Source and
 * RequestorID. The mapped types for the returned data only carry values and do no conversion. The
 * two inner classes arrange the credential elements differently, so the same-named helper types
 * are not interchangeable.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Hotelnetsolutions;

/// <summary>
/// Outer container only; its nested classes give each exchange its own POS, Source and RequestorID,
/// so same-named types in Articles and CategoriesRates stay separate.
/// </summary>
public class MappingCodesDTO
{
    public MappingCodesDTO() { }

    /// <summary>
    /// Request and response types for the extras list; POS holds Source, and Source holds
    /// RequestorID as its child element.
    /// </summary>
    public class Articles
    {
        public Articles()
        {
        }
        
        [Serializable, XmlRoot()]
        public class OTA_HotelExtraListRQ
        {
            /// <summary>
            /// XmlSerializer needs a public parameterless constructor; this one still builds the
            /// POS chain, so POS.Source.RequestorID is present but all its attributes are null and
            /// are left out of the XML.
            /// </summary>
            public OTA_HotelExtraListRQ()
            {
                this.POS = new POS();
            }
            
            /// <summary>
            /// Fills every root attribute and the credential chain in one step; environment must
            /// not be null, because ToUpper is called on it directly.
            /// </summary>
            public OTA_HotelExtraListRQ(string environment, string id, string name, string user, string password)
            {
                this.Version = "1.0";
                // Uses local time with no offset; the literal T separates date from time, giving
                // four-digit year, two-digit month, day, hour, minute and second.
                this.TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                // Matching ignores case: "test" or "Test" gives "Test", while any other value,
                // including an empty string, gives "Production".
                this.Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                this.PrimaryLangID = "en";
                this.POS = new POS(id, name, user, password);
            }
            
            [XmlAttribute]
            public string Version { get; set; }
            
            [XmlAttribute]
            public string TimeStamp { get; set; }
            
            [XmlAttribute]
            public string Target { get; set; }
            
            [XmlAttribute]
            public string PrimaryLangID { get; set; }
            
            [XmlElement]
            public POS POS { get; set; }
        }
        
        /// <summary>
        /// Unlike the request roots, the response root declares the OTA namespace, which the
        /// incoming document must use at its root for deserialization to match.
        /// </summary>
        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelExtraListRS
        {
            [XmlAttribute]
            public string Version { get; set; }
            
            /// <summary>
            /// Here Success is a child element read as plain text; in the room list response it is
            /// an attribute.
            /// </summary>
            [XmlElement]
            public string Success { get; set; }

            [XmlElement]
            public ExtraLists ExtraLists { get; set; }
        }
        
        [Serializable, XmlRoot()]
        public class ExtraLists
        {
            [XmlAttribute]
            public string HotelCode { get; set; }
            
            /// <summary>
            /// With XmlElement on a list there is no wrapper: each Extra appears directly inside
            /// ExtraLists, one element per entry.
            /// </summary>
            [XmlElement]
            public List<Extra> Extra { get; set; }
        }

        [Serializable, XmlRoot()]
        public class Extra
        {
            /// <summary>
            /// Id and Type come from attributes, Price and Title from child elements; all four stay
            /// strings, so any numeric parsing of Price is left to the caller.
            /// </summary>
            [XmlAttribute]
            public string Id { get; set; }
            
            [XmlAttribute]
            public string Type { get; set; }
            
            [XmlElement]
            public string Price { get; set; }
            
            [XmlElement]
            public string Title { get; set; }
        }
        
        [Serializable, XmlRoot()]
        public class POS
        {
            public POS()
            {
                this.Source = new Source();
            }

            public POS(string id, string name, string user, string password)
            {
                this.Source = new Source(id, name, user, password);
            }
            
            [XmlElement]
            public Source Source { get; set; }
        }

        [Serializable, XmlRoot()]
        public class Source
        {
            public Source()
            {
                this.RequestorID = new RequestorID();
            }

            /// <summary>
            /// The user value goes into both AgentSine and HotelCode, and the password into both
            /// AgentDutyCode and the nested RequestorID's MessagePassword; id and name reach only
            /// RequestorID.
            /// </summary>
            public Source(string id, string name, string user, string password)
            {
                this.AgentSine = user;
                this.AgentDutyCode = password;
                this.HotelCode = user;
                this.RequestorID = new RequestorID(id, name, password);
            }
            
            [XmlAttribute] 
            public string AgentSine { get; set; }
            
            [XmlAttribute]
            public string AgentDutyCode { get; set; }
            
            [XmlAttribute]
            public string HotelCode { get; set; }

            [XmlElement]
            public RequestorID RequestorID { get; set; }
        }

        [Serializable, XmlRoot()]
        public class RequestorID
        {
            public RequestorID()
            {
            }

            public RequestorID(string id, string name, string password)
            {
                this.ID = id;
                this.Name = name;
                this.MessagePassword = password;
            }
            
            [XmlAttribute]
            public string ID { get; set; }
            
            [XmlAttribute]
            public string Name { get; set; }
            
            [XmlAttribute]
            public string MessagePassword { get; set; }
        }
    }
    
    /// <summary>
    /// Request and response types for the room and rate list; here POS carries Source and
    /// RequestorID side by side, not nested.
    /// </summary>
    public class CategoriesRates
    {
        public CategoriesRates()
        {
        }
        
        [Serializable, XmlRoot()]
        public class OTA_HotelRoomListRQ
        {
            /// <summary>
            /// Builds only Source, so RequestorID stays null and is left out of the XML unless the
            /// caller sets it.
            /// </summary>
            public OTA_HotelRoomListRQ()
            {
                this.POS = new POS();
            }
            
            public OTA_HotelRoomListRQ(string environment, string id, string name, string user, string password)
            {
                this.Version = "1.0";
                this.TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                // Same Target rule as the extras request: a case-insensitive "TEST" gives "Test",
                // and anything else gives "Production".
                this.Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                this.PrimaryLangID = "en";
                this.POS = new POS(id, name, user, password);
            }
            
            [XmlAttribute]
            public string Version { get; set; }
            
            [XmlAttribute]
            public string TimeStamp { get; set; }
            
            [XmlAttribute]
            public string Target { get; set; }
            
            [XmlAttribute]
            public string PrimaryLangID { get; set; }
            
            [XmlElement]
            public POS POS { get; set; }
        }
        
        [Serializable, XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_HotelRoomListRS
        {
            [XmlAttribute]
            public string Version { get; set; }
            
            /// <summary>
            /// Success is read from an attribute here, not from a child element as in the extras
            /// response.
            /// </summary>
            [XmlAttribute]
            public string Success { get; set; }

            /// <summary>
            /// XmlArray with XmlArrayItem expects a HotelRoomLists wrapper element holding
            /// HotelRoomList items.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(HotelRoomList))]
            public List<HotelRoomList> HotelRoomLists { get; set; }
        }

        [Serializable, XmlRoot]
        public class HotelRoomList
        {
            [XmlAttribute]
            public string HotelCode { get; set; }
            
            [XmlArray]
            [XmlArrayItem(typeof(RoomStay))]
            public List<RoomStay> RoomStays { get; set; }
        }

        [Serializable, XmlRoot()]
        public class RoomStay
        {
            /// <summary>
            /// Each of the three lists has its own wrapper element, RoomTypes, RoomRates and
            /// Packages, inside one RoomStay.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(RoomType))]
            public List<RoomType> RoomTypes { get; set; }
            
            [XmlArray]
            [XmlArrayItem(typeof(RoomRate))]
            public List<RoomRate> RoomRates { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Package))]
            public List<Package> Packages { get; set; }
        }
        
        [Serializable, XmlRoot()]
        public class RoomType
        {
            /// <summary>
            /// IsRoom is the only typed attribute in the response; it is read as an XML boolean, so
            /// values such as "true" and "false" are accepted.
            /// </summary>
            [XmlAttribute]
            public bool IsRoom { get; set; }
            
            [XmlAttribute]
            public string RoomID { get; set; }
            
            [XmlAttribute]
            public string RoomTypeCode { get; set; }
            
            [XmlElement]
            public RoomDescription RoomDescription { get; set; }

            [XmlElement]
            public Occupancy Occupancy { get; set; } 
        }

        [Serializable, XmlRoot()]
        public class RoomDescription
        {
            [XmlAttribute]
            public string Name { get; set; }
            
            [XmlAttribute]
            public string Language { get; set; }
            
            [XmlElement]
            public string Text { get; set; }
        }

        [Serializable, XmlRoot()]
        public class Occupancy
        {
            /// <summary>
            /// Occupancy bounds stay strings, so callers must parse them before comparing.
            /// </summary>
            [XmlAttribute]
            public string MinOccupancy { get; set; }
            
            [XmlAttribute]
            public string MaxOccupancy { get; set; }
        }

        [Serializable, XmlRoot()]
        public class RoomRate
        {
            [XmlAttribute]
            public string RatePlanID { get; set; }
            
            [XmlAttribute]
            public string RatePlanName { get; set; }
        }
        
        [Serializable, XmlRoot()]
        public class Package
        {
            [XmlAttribute]
            public string PackageID { get; set; }
            
            [XmlAttribute]
            public string PackageName { get; set; }
        }
        
        /// <summary>
        /// This POS holds RequestorID next to Source, not inside it as in Articles.
        /// </summary>
        [Serializable, XmlRoot()]
        public class POS
        {
            public POS()
            {
                this.Source = new Source();
            }

            /// <summary>
            /// The same id, name and password go into RequestorID, while Source receives the user
            /// and password.
            /// </summary>
            public POS(string id, string name, string user, string password)
            {
                this.Source = new Source(id, name, user, password);
                this.RequestorID = new RequestorID(id, name, password);
            }
            
            [XmlElement]
            public Source Source { get; set; }
            
            [XmlElement]
            public RequestorID RequestorID { get; set; }
        }

        [Serializable, XmlRoot()]
        public class Source
        {
            public Source()
            {
            }

            /// <summary>
            /// id and name are accepted here but not stored, because this Source has no RequestorID
            /// child.
            /// </summary>
            public Source(string id, string name, string user, string password)
            {
                this.AgentSine = user;
                this.AgentDutyCode = password;
                this.HotelCode = user;
            }
            
            [XmlAttribute] 
            public string AgentSine { get; set; }
            
            [XmlAttribute]
            public string AgentDutyCode { get; set; }
            
            [XmlAttribute]
            public string HotelCode { get; set; }
        }

        [Serializable, XmlRoot()]
        public class RequestorID
        {
            public RequestorID()
            {
            }

            public RequestorID(string id, string name, string password)
            {
                this.ID = id;
                this.Name = name;
                this.MessagePassword = password;
                // GetMaxRoomTypes is set to true only by this constructor; the parameterless one
                // leaves it false, and as a value type it is written out in either case.
                this.GetMaxRoomTypes = true;
            }
            
            [XmlAttribute]
            public string ID { get; set; }
            
            [XmlAttribute]
            public string Name { get; set; }
            
            [XmlAttribute]
            public string MessagePassword { get; set; }
            
            [XmlAttribute]
            public bool GetMaxRoomTypes { get; set; }
        }
    }
}
