/*
 * Defines the XML object model that XmlSerializer maps to and from the channel's reservation
 * messages: a read request naming a hotel, a retrieve response listing reservations, and a
 * notification report that lists reservations with optional errors. All types are nested inside
 * BookingsDTO. The three classes whose XmlRoot names a namespace form the message roots, and every
 * other class appears as a child element or a list item. The retrieve response and the report
 * share the same HotelReservation tree, so a reservation read from one can be placed into the
 * other's list. Constructors with parameters fill only the identifiers an outgoing message
 * carries, and parameterless constructors let the serializer build instances while reading.
 */
namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Vioma;


/// <summary>
/// Serves only as a container with no members of its own, so code elsewhere refers to each nested
/// class as BookingsDTO.Name.
/// </summary>
public class BookingsDTO
{
    #region HotelNotifReport

    /// <summary>
    /// Root of the report document, with the root element named after the class. EchoToken,
    /// TimeStamp and Version are plain strings, so the caller formats them, and a null value is
    /// left out of the output rather than written empty.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQ
    {
        [System.Xml.Serialization.XmlAttribute]
        public string EchoToken { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string TimeStamp { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string Version { get; set; }

        /// <summary>
        /// Success is written as a child element, not an attribute: null omits it, while an empty
        /// string produces an empty Success element.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string Success { get; set; }

        /// <summary>
        /// This class does not create NotifDetails, so it stays null and is left out unless
        /// assigned. Building one through its constructor already creates the inner
        /// HotelNotifReport with an empty list.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public NotifDetails NotifDetails { get; set; }

        // Hatalar için özel bir liste

        
        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(Error))]
        public List<Error> Errors { get; set; }
    }

    /// <summary>
    /// One error entry. XmlText on Text makes the message the element's own content, and the other
    /// three values become attributes. For example, new Error("E1", "R7", "T", "msg") is written as
    /// an Error element with Code, RecordID and Type attributes and msg as its text.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Error
    {
        /// <summary>
        /// XmlSerializer creates instances through a public parameterless constructor when reading,
        /// so every class here that declares a parameterized constructor also keeps an empty one.
        /// </summary>
        public Error()
        { }
        /// <summary>
        /// The parameter order differs from the property order. The second argument,
        /// reservationNumber, is stored as RecordID, and type comes third. All four parameters are
        /// strings, so a swapped positional call still compiles.
        /// </summary>
        public Error( string code, string reservationNumber, string type, string text)
        {
            Code = code;
            RecordID = reservationNumber;
            Type = type;
            Text = text;
        }
        [System.Xml.Serialization.XmlAttribute]

        public string Type { get; set; }
        

        [System.Xml.Serialization.XmlAttribute]
        public string Code { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string RecordID { get; set; }

        [System.Xml.Serialization.XmlText]
        public string Text { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class NotifDetails
    {
        /// <summary>
        /// Pre-creates the report so code filling a new NotifDetails can add reservations to
        /// HotelNotifReport.HotelReservations without a null check. When reading, a
        /// HotelNotifReport element in the input is assigned in place of this instance.
        /// </summary>
        public NotifDetails()
        {
            this.HotelNotifReport = new HotelNotifReport();
        }
        [System.Xml.Serialization.XmlElement]
        public HotelNotifReport HotelNotifReport { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class HotelNotifReport
    {
        /// <summary>
        /// Starts with an empty list, so serializing an untouched report writes an empty
        /// HotelReservations wrapper instead of omitting it. When reading, items from the input are
        /// added to the list returned by the getter.
        /// </summary>
        public HotelNotifReport()
        {
            HotelReservations = new List<HotelReservation>();
        }
        /// <summary>
        /// An XmlArray with no name uses the property name for the wrapper element, and an
        /// XmlArrayItem with only a type uses the type name for each item. This gives a
        /// HotelReservations element containing HotelReservation elements, and the same naming
        /// holds for every XmlArray list in this file.
        /// </summary>
        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(HotelReservation))]
        public List<HotelReservation> HotelReservations { get; set; }
    }



    #endregion
    #region OTA_ReadRQ
    [Serializable]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQ
    {
        /// <summary>
        /// Leaves the three attributes null, so they are omitted when written. Only ReadRequests is
        /// prepared, as an empty list.
        /// </summary>
        public OTA_ReadRQ()
        {
            ReadRequests = new List<HotelReadRequest>();
        }
        /// <summary>
        /// Builds a request for one hotel. TimeStamp and EchoToken each call DateTime.UtcNow
        /// separately with the round-trip "o" format. Both look like yyyy-MM-ddTHH:mm:ss.fffffffZ
        /// but can differ in their last digits.
        /// </summary>
        public OTA_ReadRQ (string hotelId)
        {
            TimeStamp = DateTime.UtcNow.ToString("o");
            EchoToken = DateTime.UtcNow.ToString("o");
            Version = "5.002";
            // Objects built here always start with exactly one read request. Further hotels need
            // more entries added to the list afterwards.
            ReadRequests = new List<HotelReadRequest> { new HotelReadRequest(hotelId) };
        }

        [System.Xml.Serialization.XmlAttribute]
        public string EchoToken { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string TimeStamp { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string Version { get; set; }

        /// <summary>
        /// Setting this to null leaves the ReadRequests wrapper out entirely, while an empty list
        /// writes the wrapper with no items. The same null-versus-empty rule applies to the other
        /// nullable lists.
        /// </summary>
        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(HotelReadRequest))]
        public List<HotelReadRequest>? ReadRequests { get; set; }

    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class HotelReadRequest
    {
        public HotelReadRequest()
        {}
        /// <summary>
        /// Stores hotelId unchanged as the HotelCode attribute. A null code drops the attribute.
        /// </summary>
        public HotelReadRequest(string hotelId)
        {
            HotelCode = hotelId;
        }

        [System.Xml.Serialization.XmlAttribute]
        public string? HotelCode { get; set; }
    }
    #endregion
    #region OTA_ResRetrieveRS

    /// <summary>
    /// Root of the response that lists reservations. Only Success and ReservationsList are mapped,
    /// and XmlSerializer skips any other elements or attributes in the input without throwing.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ResRetrieveRS
    {

        [System.Xml.Serialization.XmlElement]
        public string Success { get; set; }

        /// <summary>
        /// When the wrapper element is absent from the input, this property stays null, so callers
        /// must check it before iterating.
        /// </summary>
        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(HotelReservation))]

        public List<HotelReservation>? ReservationsList { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class HotelReservation
    {
        public HotelReservation() { }

        /// <summary>
        /// Builds an entry that carries only identifiers. externalReservationNumber goes to
        /// UniqueID with its fixed Type. reservationNumber, the hotel name and the hotel code go to
        /// ResGlobalInfo as one reservation ID plus BasicPropertyInfo. ResStatus, RoomStays,
        /// Services and the other members stay null and are omitted when written.
        /// </summary>
        public HotelReservation(string externalReservationNumber, string reservationNumber, string hotelName, string hotelCode)
        {
            this.UniqueID = new UniqueID(externalReservationNumber);
            this.ResGlobalInfo = new ResGlobalInfo(reservationNumber,hotelName,hotelCode);
        }

        /// <summary>
        /// ResStatus and CreateDateTime are kept as raw strings. No status or date parsing happens
        /// here, and the input text is written back unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string? ResStatus { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? CreateDateTime { get; set; }

        [System.Xml.Serialization.XmlElement]
        public POS? POS { get; set; }

        [System.Xml.Serialization.XmlElement]
        public UniqueID? UniqueID { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(RoomStay))]
        public List<RoomStay>? RoomStays { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(Service))]
        public List<Service>? Services { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(ResGuest))]
        public List<ResGuest>? ResGuests { get; set; }

        [System.Xml.Serialization.XmlElement]
        public ResGlobalInfo? ResGlobalInfo { get; set; }



    }

    /// <summary>
    /// POS, Source and BookingChannel each hold a single child, nesting as
    /// POS/Source/BookingChannel/CompanyName. Any level may be null after reading, so code reaching
    /// CompanyName must guard each step.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class POS
    {
        [System.Xml.Serialization.XmlElement]
        public Source? Source { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Source
    {
        [System.Xml.Serialization.XmlElement]
        public BookingChannel? BookingChannel { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class BookingChannel
    {
        /// <summary>
        /// Non-nullable value attributes such as Primary and Type are always written, as false and
        /// 0 when never set. An input lacking them reads as those same defaults, so absence and an
        /// explicit zero cannot be told apart here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool Primary { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int  Type { get; set; }

        [System.Xml.Serialization.XmlElement]
        public CompanyName? CompanyName { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class CompanyName
    {
        /// <summary>
        /// Code is an attribute and Text is the element content. CountryName has the same shape.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string? Code { get; set; }
        [System.Xml.Serialization.XmlText]
        public string? Text { get; set; }
    }


    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class UniqueID
    {
        public UniqueID() { }
        /// <summary>
        /// Sets Type to 14 along with the ID. The parameterless constructor leaves Type at 0, and
        /// because Type is an int it is written as 0 rather than omitted.
        /// </summary>
        public UniqueID(string reservationNumber) 
        { 
            ID = reservationNumber;
            Type = 14;
        }
       
        [System.Xml.Serialization.XmlAttribute]
        public string? ID { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int Type { get; set; }
    }

    /// <summary>
    /// ResGuestRPHs and ServiceRPHs hold only reference values. Nothing in this file resolves them
    /// to ResGuest or Service entries.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class RoomStay
    {
        [System.Xml.Serialization.XmlAttribute]
        public int IndexNumber { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(RoomType))]
        public List<RoomType>? RoomTypes { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(RatePlan))]
        public List<RatePlan>? RatePlans { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(RoomRate))]
        public List<RoomRate>? RoomRates { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(GuestCount))]
        public List<GuestCount>? GuestCounts { get; set; }

        /// <summary>
        /// This TimeSpan is the nested BookingsDTO.TimeSpan class with Start and End, not
        /// System.TimeSpan. Inside BookingsDTO the nested name hides the system type, while code
        /// outside must write BookingsDTO.TimeSpan to reach this class.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public TimeSpan? TimeSpan { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Total? Total { get; set; }

        /// <summary>
        /// This is the same class as ResGlobalInfo.BasicPropertyInfo. The constructors in this file
        /// fill only the ResGlobalInfo one, so this one is set only by reading or by callers.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public BasicPropertyInfo? BasicPropertyInfo { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(ResGuestRPH))]
        public List<ResGuestRPH>? ResGuestRPHs { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(ServiceRPH))]
        public List<ServiceRPH>? ServiceRPHs { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class RoomType
    {
        /// <summary>
        /// NumberOfUnits is a string here but an int in RoomRate, Rate and Price. A non-numeric
        /// value reads fine here, but the same text in one of those int attributes makes
        /// deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string? RoomTypeCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? NumberOfUnits { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class RatePlan
    {
        [System.Xml.Serialization.XmlAttribute]
        public string? RatePlanCode { get; set; }

        [System.Xml.Serialization.XmlElement]
        public MealsIncluded? MealsIncluded { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class MealsIncluded
    {
        /// <summary>
        /// All three meal flags are always written, and a flag missing from the input reads as
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool Breakfast { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public bool Dinner { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public bool Lunch { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class RoomRate
    {
        [System.Xml.Serialization.XmlAttribute]
        public int NumberOfUnits { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? RoomTypeCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? RateTypeCode { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(Rate))]
        public List<Rate>? Rates { get; set; }

    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Rate
    {
        /// <summary>
        /// DateTime attributes are written in xs:dateTime form, with Z or an offset only when the
        /// Kind is Utc or Local. A Rate whose dates were never set writes DateTime.MinValue for
        /// both.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public DateTime EffectiveDate { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public DateTime ExpireDate { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? RateTimeUnit { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int NumberOfUnits { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int UnitMultiplier { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Base? Base { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Base
    {
        /// <summary>
        /// AmountAfterTax uses the culture-independent xs:decimal form with a dot separator.
        /// CurrencyCode is kept as given, and no currency conversion happens anywhere in these
        /// types.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public decimal AmountAfterTax { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? CurrencyCode { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class GuestCount
    {
        /// <summary>
        /// Age has no companion that marks it as absent. An entry without an Age attribute
        /// therefore reads as 0 and is written back as Age="0".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int AgeQualifyingCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int Count { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int Age { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class TimeSpan
    {
        /// <summary>
        /// Start and End are full DateTime values. The class does not check their order, so an End
        /// before Start is kept as given.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public DateTime Start { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public DateTime End { get; set; }
    }

    /// <summary>
    /// Total has the same attributes as Base but is a distinct type. The two serialize alike but
    /// cannot be assigned to each other.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Total
    {
        [System.Xml.Serialization.XmlAttribute]
        public decimal AmountAfterTax { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? CurrencyCode { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class BasicPropertyInfo
    {
        public BasicPropertyInfo() { }
        /// <summary>
        /// The parameters take the name first and then the code. Both are strings, so swapped
        /// arguments compile and silently swap the stored values.
        /// </summary>
        public BasicPropertyInfo(string hotelName, string hotelCode)
        {
            HotelName = hotelName;
            HotelCode = hotelCode;
        }

        [System.Xml.Serialization.XmlAttribute]
        public string? HotelCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? HotelName { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class ResGuestRPH
    {
        /// <summary>
        /// RPH is an int here, while ServiceRPH.RPH and Service.RPH are strings. Guest references
        /// must therefore be numeric in the input, or reading fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int RPH { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class ServiceRPH
    {
        [System.Xml.Serialization.XmlAttribute]
        public string? RPH { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Service
    {
        /// <summary>
        /// Type, Quantity and Inclusive are value types and are always written. ServiceRPH and RPH
        /// are two separate string attributes, each kept verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string? ID { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int Type { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int Quantity { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? ServiceInventoryCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? ServiceCategoryCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public bool Inclusive { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? ServicePricingType { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? ServiceRPH { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? RPH { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Price? Price { get; set; }

        [System.Xml.Serialization.XmlElement]
        public ServiceDetails? ServiceDetails { get; set; }
    }


    /// <summary>
    /// A Price may carry both a Base and a Total. Nothing here computes one from the other or from
    /// NumberOfUnits.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Price
    {
        [System.Xml.Serialization.XmlAttribute]
        public int NumberOfUnits { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Base? Base { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Total? Total { get; set; }
    }


    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class ServiceDetails
    {
        /// <summary>
        /// Reuses the nested TimeSpan class for the service's period.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public TimeSpan? TimeSpan { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class ResGuest
    {
        /// <summary>
        /// The guest's profile sits three levels down as Profiles/ProfileInfo/Profile, and each
        /// level may be null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int ResGuestRPH { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Profiles? Profiles { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Profiles
    {
        [System.Xml.Serialization.XmlElement]
        public ProfileInfo? ProfileInfo { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class ProfileInfo
    {
        [System.Xml.Serialization.XmlElement]
        public Profile? Profile { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Profile
    {
        /// <summary>
        /// ProfileType is a free string, and Customer and CompanyInfo are independent, so a profile
        /// may carry either one, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string? ProfileType { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Customer? Customer { get; set; }
        [System.Xml.Serialization.XmlElement]
        public CompanyInfo? CompanyInfo { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Customer
    {
        /// <summary>
        /// BirthDate and Birthday are two separate non-nullable attributes. Both are always
        /// written, as DateTime.MinValue when unset, and an input may fill one without the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public DateTime BirthDate { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public DateTime Birthday { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? Language { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? Gender { get; set; }

        [System.Xml.Serialization.XmlElement]
        public PersonName? PersonName { get; set; }

        /// <summary>
        /// XmlElement on a list flattens it: each Telephone is a direct Telephone child of Customer
        /// with no wrapper, unlike the XmlArray lists. A null list writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public List<Telephone>? Telephone { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Email? Email { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Address? Address { get; set; }
    }




    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class PersonName
    {
        /// <summary>
        /// All name parts are child elements with text content, not attributes, and any null part
        /// is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string? NamePrefix { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string? GivenName { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string? Surname { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string? NameTitle { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Email
    {
        /// <summary>
        /// EmailType is an attribute and the address is the element text. Only one Email per
        /// Customer is mapped.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int EmailType { get; set; }

        [System.Xml.Serialization.XmlText]
        public string? Text { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Telephone
    {
        /// <summary>
        /// All three telephone values, including the number itself, are string attributes and are
        /// not validated.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string? PhoneTechType { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? PhoneNumber { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? PhoneLocationType { get; set; }
    }


    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Address
    {
        /// <summary>
        /// AddressLine is mapped as a single string element, not a list.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string? AddressLine { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string? CityName { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string? PostalCode { get; set; }

        [System.Xml.Serialization.XmlElement]
        public CountryName? CountryName { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class CountryName
    {
        [System.Xml.Serialization.XmlAttribute]
        public string? Code { get; set; }

        [System.Xml.Serialization.XmlText]
        public string? Text { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class CompanyInfo
    {
        /// <summary>
        /// CompanyName here is a plain string element, not the CompanyName class used under
        /// BookingChannel.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string? CompanyName { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class ResGlobalInfo
    {
        public ResGlobalInfo() { }
        /// <summary>
        /// Seeds HotelReservationIDs with one entry for reservationNumber and sets
        /// BasicPropertyInfo. Comments, Guarantee, Total and Profiles stay null.
        /// </summary>
        public ResGlobalInfo(string reservationNumber,string hotelName,string hotelCode )
        {
            HotelReservationIDs =new List<HotelReservationID> { new HotelReservationID(reservationNumber) };
            this.BasicPropertyInfo = new BasicPropertyInfo(hotelName, hotelCode);
        } 
        
        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(Comment))]
        public List<Comment>? Comments { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Guarantee? Guarantee { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Total? Total { get; set; }

        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(HotelReservationID))]
        public List<HotelReservationID>? HotelReservationIDs { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Profiles? Profiles { get; set; }

        [System.Xml.Serialization.XmlElement]
        public BasicPropertyInfo? BasicPropertyInfo { get; set; }
    }
    #endregion


    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Comment
    {
        /// <summary>
        /// Text is a child element, so each Comment item writes a Text element inside it. In Error,
        /// by contrast, the text is the element's own content.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string? Text { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Guarantee
    {
        [System.Xml.Serialization.XmlAttribute]
        public string? GuaranteeType { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? GuaranteeCode { get; set; }




        /// <summary>
        /// Following the XmlArray naming rule, this is written as a GuaranteesAccepted wrapper
        /// holding GuaranteeAccepted items.
        /// </summary>
        [System.Xml.Serialization.XmlArray()]
        [System.Xml.Serialization.XmlArrayItem(typeof(GuaranteeAccepted))]
        public List<GuaranteeAccepted>? GuaranteesAccepted { get; set; }

        [System.Xml.Serialization.XmlElement]
        public GuaranteeDescription? GuaranteeDescription { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class GuaranteeAccepted
    {
        [System.Xml.Serialization.XmlAttribute]
        public string? PaymentTransactionTypeCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? GuaranteeTypeCode { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string? Remark { get; set; }

        /// <summary>
        /// PaymentCard, BankAcct and Cash are independent optional children. The class does not
        /// limit an entry to one of them.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public PaymentCard? PaymentCard { get; set; }

        [System.Xml.Serialization.XmlElement]
        public BankAcct? BankAcct { get; set; }

        [System.Xml.Serialization.XmlElement]
        public Cash? Cash { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class PaymentCard
    {
        /// <summary>
        /// Expiry as a DateTime. The attribute itself is read and written through ExpireDateText,
        /// which accepts the short month-year code as well as the xs:dateTime form.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime ExpireDate { get => expireDate; set { expireDate = value; expireDateText = null; } }
        /// <summary>
        /// expireDate holds the parsed value, and expireDateText holds the raw text last received,
        /// which wins when present. Assigning ExpireDate clears the text, so the next read formats
        /// the new date.
        /// </summary>
        private DateTime expireDate;
        private string? expireDateText;

        [System.Xml.Serialization.XmlAttribute("ExpireDate")]
        public string? ExpireDateText
        {
            // Returns the stored text if there is any, so an input value is written back
            // unchanged. Otherwise it formats expireDate as xs:dateTime, adding Z for UTC, an
            // offset for local, and nothing for unspecified Kind.
            get => expireDateText ?? System.Xml.XmlConvert.ToString(expireDate, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
            set
            {
                // Tries the four-digit MMyy code first, which yields the first day of that month
                // at midnight with unspecified Kind. It then tries any date text the invariant
                // culture accepts, keeping a Z or offset through RoundtripKind.
                if (DateTime.TryParseExact(value, "MMyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var parsed)
                    || DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out parsed))
                {
                    // The parsed date is taken only when one of the two parses succeeds.
                    expireDate = parsed;
                }
                // The text is stored even when parsing fails or the value is null. A bad value
                // leaves expireDate unchanged yet is echoed back by the getter, while null clears
                // the text so the getter falls back to formatting expireDate.
                expireDateText = value;
            }
        }

        [System.Xml.Serialization.XmlElement]
        public string? CardType { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string? CardHolderName { get; set; }

        /// <summary>
        /// The card number and series code are each wrapped in their own class holding a PlainText
        /// child element.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CardNumber? CardNumber { get; set; }

        [System.Xml.Serialization.XmlElement]
        public SeriesCode? SeriesCode { get; set; }
    }
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class CardNumber
    {
        [System.Xml.Serialization.XmlElement]
        public string? PlainText { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class SeriesCode
    {
        [System.Xml.Serialization.XmlElement]
        public string? PlainText { get; set; }
    }

    /// <summary>
    /// Each bank field is its own class wrapping a PlainText element, the same shape as CardNumber.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class BankAcct
    {
        [System.Xml.Serialization.XmlElement]
        public BankID? BankID { get; set; }

        [System.Xml.Serialization.XmlElement]
        public BankAcctNumber? BankAcctNumber { get; set; }

        [System.Xml.Serialization.XmlElement]
        public BankAcctName? BankAcctName { get; set; }
    }
    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class BankID
    {
        [System.Xml.Serialization.XmlElement]
        public string? PlainText { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class BankAcctNumber
    {
        [System.Xml.Serialization.XmlElement]
        public string? PlainText { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class BankAcctName
    {
        [System.Xml.Serialization.XmlElement]
        public string? PlainText { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class Cash
    {
        /// <summary>
        /// CashIndicator is a bool, so it is always written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool CashIndicator { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class GuaranteeDescription
    {
        /// <summary>
        /// Text is a child element, as in Comment.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string? Text { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRoot]
    public class HotelReservationID
    {
        public HotelReservationID() { }
        /// <summary>
        /// Also sets the type code. ResID_Source stays null and is omitted when written.
        /// </summary>
        public HotelReservationID(string reservationNumber)
        {
            ResID_Type = "10";//rezervation number
            ResID_Value = reservationNumber;
        }
        /// <summary>
        /// Attribute names come from the property names verbatim, underscores included, so renaming
        /// one of these properties changes the XML name.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        
        public string? ResID_Type { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string? ResID_Value { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string? ResID_Source { get; set; }
    }
}
