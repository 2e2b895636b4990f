/*
 * Defines the XML shapes for a reservation read: an outgoing OTA_ReadRQ request and the
 * OTA_ResRetrieveRS response graph, all nested in BookingsDTO and mapped with
 * System.Xml.Serialization attributes. A caller builds the request through the OTA_ReadRQ
 * constructor that takes credentials, a hotel id and a status. That constructor passes them down
 * through POS, Source, RequestorID and HotelReadRequest, and each of these sets its own fixed
 * values, timestamps or a new GUID. The response side has no logic: XmlSerializer creates each
 * type with its parameterless constructor and fills the properties from attributes, elements and
 * text as the annotations direct. Unless an attribute gives a name, an element or attribute takes
 * the property's name and an item inside an XmlArray wrapper takes its type's name, so renaming
 * either one changes the XML that is read or written.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kognitiv
{
    /// <summary>
    /// Serves only as a container, so outside code reaches the types as BookingsDTO.OTA_ReadRQ and
    /// so on. Inside it, the nested TimeSpan class hides System.TimeSpan everywhere.
    /// </summary>
    public class BookingsDTO
    {

        /// <summary>
        /// Root of the outgoing request; when it is the root, the element is written under the
        /// namespace given in XmlRoot. Serializable has no effect on XmlSerializer, which relies
        /// only on the Xml attributes.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_ReadRQ
        {
            /// <summary>
            /// XmlSerializer needs this public parameterless constructor, since the type also has a
            /// constructor with parameters. It leaves Version and EchoToken null, and XmlSerializer
            /// leaves null string attributes out when writing.
            /// </summary>
            public OTA_ReadRQ()
            {
                // Creating POS here means a request built this way always carries a Source,
                // RequestorID and BookingChannel, each from its own parameterless constructor.
                POS = new POS();
                ReadRequests = new List<HotelReadRequest>();
            }

            /// <summary>
            /// Builds a ready-to-send request for one hotel: ipAddress, user and password travel
            /// through POS to Source and RequestorID, and hotelId and status become the single
            /// HotelReadRequest. Every call makes a fresh EchoToken, a fresh RequestorID GUID and a
            /// selection window that ends at the moment of the call, so an instance kept and sent
            /// later still carries those older values.
            /// </summary>
            public OTA_ReadRQ(string ipAddress, string user, string password, string hotelId, string status)
            {
                Version = "1.001";
                // The round-trip format "o" applied to a UTC time gives seven fractional-second
                // digits and a trailing Z. Two requests built within the clock's resolution can
                // get the same token.
                EchoToken = DateTime.UtcNow.ToString("o");

                // The three values are handed on unchanged, with no checks here, so null
                // credentials become omitted attributes rather than an error.
                POS = new POS(ipAddress, user, password);

                // The list holds exactly one read request; asking for more hotels means adding
                // further HotelReadRequest items to ReadRequests.
                ReadRequests = new List<HotelReadRequest> { new HotelReadRequest(hotelId, status) };
            }

            [XmlAttribute]
            public string EchoToken { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

            /// <summary>
            /// Written as a POS element, named after the property, and holding a single Source
            /// element.
            /// </summary>
            [XmlElement]
            public POS POS { get; set; }

            /// <summary>
            /// Written as a ReadRequests wrapper element with one HotelReadRequest child per item;
            /// the child name comes from the type given in XmlArrayItem.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(HotelReadRequest))]
            public List<HotelReadRequest> ReadRequests { get; set; }
        }

        /// <summary>
        /// Wraps the Source element. Both constructors create a Source, so POS.Source is non-null
        /// unless a caller replaces it.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class POS
        {
            public POS()
            {
                // The parameterless path is used by XmlSerializer when reading, and it also
                // creates empty nested objects for the credentials.
                Source = new Source();
            }

            public POS(string ipAddress, string user, string password)
            {
                // Forwards the three values unchanged; only Source decides which attribute each
                // one lands in.
                Source = new Source(ipAddress, user, password);
            }

            [XmlElement]
            public Source Source { get; set; }
        }

        /// <summary>
        /// Identifies the sender. The constructor that takes parameters puts the caller's IP
        /// address into the TerminalID attribute and the credentials into RequestorID, and both
        /// constructors create a BookingChannel.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Source
        {
            public Source()
            {
                // RequestorID's parameterless constructor sets nothing, so these objects write as
                // empty RequestorID and BookingChannel elements apart from BookingChannel's own
                // defaults.
                RequestorID = new RequestorID();
                BookingChannel = new BookingChannel();
            }

            public Source(string ipAddress, string user, string password)
            {
                // The IP address is stored as text and is not validated or normalized.
                TerminalID = ipAddress;
                RequestorID = new RequestorID(user, password);
                BookingChannel = new BookingChannel();
            }

            [XmlAttribute]
            public string TerminalID { get; set; }

            [XmlElement]
            public RequestorID RequestorID { get; set; }

            [XmlElement]
            public BookingChannel BookingChannel { get; set; }

        }

        /// <summary>
        /// Holds the credentials as XML attributes: the user name goes into URL and the password
        /// into MessagePassword, both written as plain attribute text.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class RequestorID
        {
            /// <summary>
            /// Kept empty so that XmlSerializer can create the type; all four attributes start null
            /// and are omitted when written.
            /// </summary>
            public RequestorID()
            {

            }

            /// <summary>
            /// Type is fixed at "10", and ID is a new GUID in its default hyphenated 36-character
            /// form, so ID differs on every construction even for the same user.
            /// </summary>
            public RequestorID(string user, string password)
            {
                // The user argument is stored in URL; nothing else in these types reads it back.
                this.URL = user;
                Type = "10";
                ID = Guid.NewGuid().ToString();
                // The password is not encoded or hashed here; it is written as it was passed in.
                MessagePassword = password;
            }

            [XmlAttribute]
            public string URL { get; set; }

            [XmlAttribute]
            public string ID { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string MessagePassword { get; set; }
        }

        /// <summary>
        /// Has only a parameterless constructor, so its defaults apply both to requests and to any
        /// instance XmlSerializer creates while reading, where an absent attribute keeps the
        /// default.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class BookingChannel
        {
            public BookingChannel()
            {
                // Type is fixed at "7", and no constructor takes another value, so callers who
                // need a different one must set the property afterwards.
                this.Type = "7";
                // CompanyName's own constructor sets Code to "Integration", so the BookingChannel
                // element always carries a CompanyName child with that code unless it is changed.
                this.CompanyName = new CompanyName();
            }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlElement]
            public CompanyName CompanyName { get; set; }
        }

        /// <summary>
        /// Names one hotel and the filter applied to its reservations.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class HotelReadRequest
        {

            public HotelReadRequest()
            {
                // Creates an empty SelectionCriteria, which has no attributes set, so the element
                // is written with no attributes.
                SelectionCriteria = new SelectionCriteria();
            }

            /// <summary>
            /// hotelId becomes the HotelCode attribute as given, and status is passed to
            /// SelectionCriteria, where it becomes the ResStatus filter.
            /// </summary>
            public HotelReadRequest(string hotelId, string status)
            {
                HotelCode = hotelId;
                this.SelectionCriteria = new SelectionCriteria(status);
            }


            [XmlAttribute]
            public string HotelCode { get; set; }

            [XmlElement]
            public SelectionCriteria SelectionCriteria { get; set; }
        }

        /// <summary>
        /// Selects reservations by update time within a window; only the constructor that takes a
        /// status fills the window.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class SelectionCriteria
        {
            public SelectionCriteria()
            {

            }

            /// <summary>
            /// Builds a one-day window that ends now. Both ends are formatted from local time with
            /// a zzz offset: for example, at 14:00 local time at UTC+01:00, End ends in
            /// T14:00:00+01:00, and Start shows the same clock time one calendar day earlier.
            /// </summary>
            public SelectionCriteria(string status)
            {
                // DateType is always LastUpdateDate, so the window filters reservations by when
                // they last changed, not by stay or creation dates.
                DateType = "LastUpdateDate";
                // AddDays works on local clock time, so when the day spans a daylight-saving
                // change the window covers 23 or 25 real hours, and the two strings show different
                // offsets.
                Start = DateTime.Now.AddDays(-1).ToString("yyyy-MM-ddTHH:mm:sszzz");
                // DateTime.Now is read separately for Start and End, so End can be a few ticks
                // later than Start plus one day.
                End = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                // A null status leaves ResStatus out of the XML, because XmlSerializer skips null
                // attributes.
                ResStatus = status;
            }

            [XmlAttribute]
            public string DateType { get; set; }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            [XmlAttribute]
            public string ResStatus { get; set; }

        }

        /// <summary>
        /// Response root that XmlSerializer reads back. Its XmlRoot sets no namespace, so the
        /// namespace the reader expects depends on how the serializer for this type is constructed,
        /// for example with a default namespace or an XmlRootAttribute override.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class OTA_ResRetrieveRS
        {
            /// <summary>
            /// Reads as false when the attribute is absent; xs:boolean parsing accepts true, false,
            /// 1 and 0, and any other text makes reading throw.
            /// </summary>
            [XmlAttribute]
            public bool MoreIndicator { get; set; }

            /// <summary>
            /// Kept as an unparsed string, so it can be passed back exactly as received.
            /// </summary>
            [XmlAttribute]
            public string MoreDataEchoToken { get; set; }

            /// <summary>
            /// Read as element text: an empty Success element gives an empty string and a missing
            /// one gives null, so a presence test must check for null, not for empty.
            /// </summary>
            [XmlElement]
            public string Success { get; set; }

            /// <summary>
            /// Read from a ReservationsList wrapper whose children must be named HotelReservation.
            /// With no wrapper present, the property stays null rather than becoming an empty list.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(HotelReservation))]
            public List<HotelReservation> ReservationsList { get; set; }

        }




        /// <summary>
        /// One reservation. Its timestamps and currency codes are strings, so any text the feed
        /// sends is accepted without parsing, while NetRate must hold a valid xs:boolean value or
        /// reading fails.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class HotelReservation
        {

            [XmlAttribute]
            public string ResStatus { get; set; }

            /// <summary>
            /// Each of the date-time attributes on this class is a string, so the caller parses
            /// them and chooses the format and time zone.
            /// </summary>
            [XmlAttribute]
            public string ReservedDateTime { get; set; }

            [XmlAttribute]
            public string ItineraryType { get; set; }

            [XmlAttribute]
            public string CreateDateTime { get; set; }

            [XmlAttribute]
            public string LastModifyDateTime { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlAttribute]
            public string GuestCurrencyCode { get; set; }

            /// <summary>
            /// Absent means false, and when written the attribute is always emitted, because
            /// XmlSerializer writes value-type attributes even at their default.
            /// </summary>
            [XmlAttribute]
            public bool NetRate { get; set; }

            /// <summary>
            /// A single RoomStays element holds every stay of the reservation and a Total for them.
            /// </summary>
            [XmlElement]
            public RoomStays RoomStays { get; set; }

            /// <summary>
            /// Services is also found under TPA_Extensions; the two lists are read from different
            /// places and are not merged.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Service))]
            public List<Service> Services { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ResGuest))]
            public List<ResGuest> ResGuests { get; set; }

            [XmlElement]
            public ResGlobalInfo ResGlobalInfo { get; set; }

            /// <summary>
            /// The same TPA_Extensions type is also used under Profile, so an extension block is
            /// read the same way in both places.
            /// </summary>
            [XmlElement]
            public TPA_Extensions TPA_Extensions { get; set; }

        }

        /// <summary>
        /// RoomStay uses XmlElement on a list, so the RoomStay elements repeat directly inside
        /// RoomStays with no extra wrapper. The type carries no Serializable or XmlRoot attribute,
        /// and neither one affects how XmlSerializer handles a child element.
        /// </summary>
        public class RoomStays
        {
            [XmlElement]
            public List<RoomStay> RoomStay { get; set; }

            [XmlElement]
            public Total Total { get; set; }
        }

        /// <summary>
        /// One stay with its room, rate, guest and policy details. Each list is an XmlArray, so it
        /// expects a wrapper named after the property that holds items named after their type, such
        /// as RatePlans holding RatePlan elements; a list whose wrapper is absent stays null.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class RoomStay
        {

            [XmlElement]
            public BedOption BedOption { get; set; }

            [XmlElement]
            public GuestRoom GuestRoom { get; set; }

            /// <summary>
            /// BookingRules items must be named BookingRule inside the wrapper; elements with other
            /// names are skipped as unknown rather than raising an error.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(BookingRule))]
            public List<BookingRule> BookingRules { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(SpecialRequest))]
            public List<SpecialRequest> SpecialRequests { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

            /// <summary>
            /// ResGuestRPHs holds only reference strings; nothing in these types resolves them to
            /// ResGuest entries.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(ResGuestRPH))]
            public List<ResGuestRPH> ResGuestRPHs { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(RoomType))]
            public List<RoomType> RoomTypes { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Promotion))]
            public List<Promotion> Promotions { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(RatePlan))]
            public List<RatePlan> RatePlans { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(RoomRate))]
            public List<RoomRate> RoomRates { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(GuestCount))]
            public List<GuestCount> GuestCounts { get; set; }

            /// <summary>
            /// Here TimeSpan is the nested class declared further down in BookingsDTO, not
            /// System.TimeSpan, so it reads Start, End and duration attributes instead of a time
            /// interval.
            /// </summary>
            [XmlElement]
            public TimeSpan TimeSpan { get; set; }

            [XmlElement]
            public Guarantee Guarantee { get; set; }

            [XmlElement]
            public DepositPayment DepositPayment { get; set; }

            [XmlElement]
            public CancelPenalties CancelPenalties { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(TaxPolicy))]
            public List<TaxPolicy> TaxPolicies { get; set; }

            /// <summary>
            /// RoomStays and ResGlobalInfo also declare a Total; each one is read from its own
            /// enclosing element, and the types do not combine them.
            /// </summary>
            [XmlElement]
            public Total Total { get; set; }

            [XmlElement]
            public Voucher Voucher { get; set; }

            [XmlElement]
            public Allocation Allocation { get; set; }

            [XmlElement]
            public BasicPropertyInfo BasicPropertyInfo { get; set; }

        }

        /// <summary>
        /// Holds a single reference attribute, read as text.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ResGuestRPH
        {

            [XmlAttribute]
            public string RPH { get; set; }

        }

        /// <summary>
        /// Used by RoomStay, Guarantee, ResGuest, ResGlobalInfo and Commission. The three bool
        /// attributes read as false when absent and are always written, even when false.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Comment
        {

            [XmlAttribute]
            public string CommentOriginatorCode { get; set; }

            /// <summary>
            /// Only xs:boolean text is accepted, so a value such as yes makes the whole response
            /// fail to read.
            /// </summary>
            [XmlAttribute]
            public bool GuestViewable { get; set; }

            [XmlAttribute]
            public bool PortalOnly { get; set; }

            [XmlAttribute]
            public bool Derived { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            /// <summary>
            /// Text and Image are separate child elements; either may be absent and stays null.
            /// </summary>
            [XmlElement]
            public Text Text { get; set; }

            [XmlElement]
            public Image Image { get; set; }

        }

        /// <summary>
        /// Content maps to the element's own text through XmlText, and the other properties are
        /// attributes. A member can't be named Text inside class Text, which is why the text is
        /// held in Content.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Text
        {

            [XmlAttribute]
            public string Language { get; set; }

            [XmlAttribute]
            public string LanguageCode { get; set; }

            [XmlAttribute]
            public string Subject { get; set; }

            /// <summary>
            /// id, delete and sortOrder have lowercase names given explicitly. XML names are
            /// case-sensitive, so an attribute spelled Id would not fill this property, and id must
            /// parse as a long or reading throws.
            /// </summary>
            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            [XmlText]
            public string Content { get; set; }

        }

        /// <summary>
        /// Category is an attribute and Text is the element content, so an Image element with a
        /// Category attribute and inner text fills both properties.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Image
        {

            [XmlAttribute]
            public string Category { get; set; }

            [XmlText]
            public string Text { get; set; }

        }

        /// <summary>
        /// NumberOfUnits is a string here, unlike the int on RoomType, so non-numeric text is
        /// accepted as it is.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class SpecialRequest
        {

            /// <summary>
            /// RequestCode and CodeContext are kept separately, and nothing in these types combines
            /// them.
            /// </summary>
            [XmlAttribute]
            public string RequestCode { get; set; }

            [XmlAttribute]
            public string CodeContext { get; set; }

            [XmlAttribute]
            public string NumberOfUnits { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlElement]
            public Text Text { get; set; }

            [XmlElement]
            public Image Image { get; set; }

        }

        /// <summary>
        /// The offsets, Start, Duration, MaxDuration and End are strings, so whatever duration or
        /// date notation the feed uses stays unparsed for the caller.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class BookingRule
        {

            [XmlAttribute]
            public string MinAdvancedBookingOffset { get; set; }

            [XmlAttribute]
            public string MaxAdvancedBookingOffset { get; set; }

            [XmlAttribute]
            public string BookingOffsetEvaluation { get; set; }

            /// <summary>
            /// The only parsed attribute on this type: it reads false when absent and is always
            /// written.
            /// </summary>
            [XmlAttribute]
            public bool DisallowExtendingPackage { get; set; }

            [XmlAttribute]
            public string Start { get; set; }

            [XmlAttribute]
            public string Duration { get; set; }

            [XmlAttribute]
            public string MaxDuration { get; set; }

            [XmlAttribute]
            public string End { get; set; }

            /// <summary>
            /// Read from an element named Description; the CheckoutCharge element follows as a
            /// separate child.
            /// </summary>
            [XmlElement]
            public Description Description { get; set; }

            [XmlElement]
            public CheckoutCharge CheckoutCharge { get; set; }
        }

        /// <summary>
        /// Shared description shape. Several properties of this type are read under other element
        /// names, such as RatePlanDescription or TaxDescription, because an XmlElement without a
        /// name takes the property's name, not the type's.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Description
        {

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Caption { get; set; }

            [XmlAttribute]
            public string Language { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            [XmlElement]
            public Text Text { get; set; }

            [XmlElement]
            public Image Image { get; set; }

        }

        /// <summary>
        /// Percent is the only attribute, and every other value here is a child element.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CheckoutCharge
        {

            /// <summary>
            /// Percent stays a string, so a value such as 50 or 50.0 is passed on without
            /// conversion.
            /// </summary>
            [XmlAttribute]
            public string Percent { get; set; }

            [XmlElement]
            public string Type { get; set; }

            /// <summary>
            /// NumberOfNights and BalanceOfStayInd are value types: a child element with
            /// non-numeric or non-boolean text makes reading throw, and both elements are always
            /// written, as 0 and false when unset.
            /// </summary>
            [XmlElement]
            public int NumberOfNights { get; set; }

            [XmlElement]
            public string ExistsCode { get; set; }

            [XmlElement]
            public bool BalanceOfStayInd { get; set; }

            [XmlElement]
            public string TypeOfCharging { get; set; }

            [XmlElement]
            public string Amount { get; set; }

            [XmlElement]
            public string CurrencyCode { get; set; }

            [XmlElement]
            public string CodeDetail { get; set; }

        }

        /// <summary>
        /// Used as a single element on RoomStay and as the items of GuestRoom.BedOptions.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class BedOption
        {

            [XmlAttribute]
            public string Option { get; set; }

            [XmlAttribute]
            public string PromotionCode { get; set; }

        }

        /// <summary>
        /// The occupancy limits, Quantity, Id and SortOrder are strings here, unlike the numeric
        /// versions on similar types, so they accept any text; only Delete is parsed, as a bool.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class GuestRoom
        {

            [XmlAttribute]
            public string RoomTypeCode { get; set; }

            [XmlAttribute]
            public string URI { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string Quantity { get; set; }

            [XmlAttribute]
            public string MinOccupancy { get; set; }

            [XmlAttribute]
            public string MaxOccupancy { get; set; }

            [XmlAttribute]
            public string MinChildOccupancy { get; set; }

            [XmlAttribute]
            public string MaxChildOccupancy { get; set; }

            [XmlAttribute]
            public string MinAdultOccupancy { get; set; }

            [XmlAttribute]
            public string MaxAdultOccupancy { get; set; }

            /// <summary>
            /// Even though the name matches the lowercase id used elsewhere, the value is a string
            /// here, so non-numeric ids are accepted.
            /// </summary>
            [XmlAttribute("id")]
            public string Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public string SortOrder { get; set; }

            /// <summary>
            /// TypeRoom is parsed more strictly than this class, so a bad number inside it still
            /// makes reading fail.
            /// </summary>
            [XmlElement]
            public TypeRoom TypeRoom { get; set; }

            /// <summary>
            /// BedOptions, GuestRoomExclusions and MultimediaDescriptions each expect a wrapper
            /// named after the property.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(BedOption))]
            public List<BedOption> BedOptions { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(GuestRoomExclusion))]
            public List<GuestRoomExclusion> GuestRoomExclusions { get; set; }

            [XmlElement]
            public VirtualRoom VirtualRoom { get; set; }

            [XmlElement]
            public Amenities Amenities { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(MultimediaDescription))]
            public List<MultimediaDescription> MultimediaDescriptions { get; set; }
        }

        /// <summary>
        /// Its numbers are parsed: counts as int and Size as decimal, all with invariant culture,
        /// so Size="25.5" gives 25.5 and "25,5" makes reading throw.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class TypeRoom
        {

            [XmlAttribute]
            public int StandardNumBeds { get; set; }

            [XmlAttribute]
            public int StandardOccupancy { get; set; }

            [XmlAttribute]
            public int MaxRollaways { get; set; }

            [XmlAttribute]
            public decimal Size { get; set; }

            [XmlAttribute]
            public int NbrOfBedrooms { get; set; }

            [XmlAttribute]
            public string RoomType { get; set; }

            [XmlAttribute]
            public string RoomTypeCode { get; set; }

            [XmlAttribute]
            public string BedTypeCode { get; set; }

            /// <summary>
            /// NonSmoking reads false when absent, so an absent flag can't be told apart from an
            /// explicit false.
            /// </summary>
            [XmlAttribute]
            public bool NonSmoking { get; set; }

            [XmlAttribute]
            public int Quantity { get; set; }

            [XmlAttribute]
            public string PromotionCode { get; set; }

        }

        /// <summary>
        /// Nests two levels of wrappers: ExcludedChildOccupancies holds ExcludedChildOccupancy
        /// items, and each of those holds an ExcludedAgeGroups wrapper of ExcludedAgeGroup items.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class GuestRoomExclusion
        {

            [XmlAttribute]
            public int AdultOccupancy { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ExcludedChildOccupancy))]
            public List<ExcludedChildOccupancy> ExcludedChildOccupancies { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class ExcludedChildOccupancy
        {

            /// <summary>
            /// AllAges reads false when absent, while the age groups list stays null.
            /// </summary>
            [XmlAttribute]
            public bool AllAges { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ExcludedAgeGroup))]
            public List<ExcludedAgeGroup> ExcludedAgeGroups { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class ExcludedAgeGroup
        {

            [XmlAttribute]
            public string AgeGroupQualifying { get; set; }

        }

        /// <summary>
        /// Links a room to a base room through BaseRoom.Code; Type stays as text.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class VirtualRoom
        {

            /// <summary>
            /// Type is not parsed, so any value the feed sends is kept.
            /// </summary>
            [XmlAttribute]
            public string Type { get; set; }

            [XmlElement]
            public BaseRoom BaseRoom { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class BaseRoom
        {

            [XmlAttribute]
            public string Code { get; set; }

        }

        /// <summary>
        /// Amenity uses XmlElement on a list, so Amenity elements repeat directly under Amenities,
        /// next to its id, delete and sortOrder attributes.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Amenities
        {

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            /// <summary>
            /// Quantity inside each Amenity is an int, so an amenity with a non-numeric quantity
            /// makes reading throw.
            /// </summary>
            [XmlElement]
            public List<Amenity> Amenity { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class Amenity
        {

            [XmlAttribute]
            public string RoomAmenityCode { get; set; }

            [XmlAttribute]
            public int Quantity { get; set; }

        }

        /// <summary>
        /// Reused by GuestRoom, Voucher, Service and Descriptions. Each of its three lists expects
        /// its own wrapper, such as ImageItems holding ImageItem elements.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class MultimediaDescription
        {

            [XmlAttribute]
            public string InfoCode { get; set; }

            [XmlAttribute]
            public string AdditionalDetailCode { get; set; }

            /// <summary>
            /// SkipProcessing is a string, so it is not parsed as a boolean and any text is kept.
            /// </summary>
            [XmlAttribute]
            public string SkipProcessing { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(VideoItem))]
            public List<VideoItem> VideoItems { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ImageItem))]
            public List<ImageItem> ImageItems { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(TextItem))]
            public List<TextItem> TextItems { get; set; }

        }

        /// <summary>
        /// Language, Caption, Version and Category stay text, while id, delete and sortOrder are
        /// parsed and always written.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class VideoItem
        {

            [XmlAttribute]
            public string Language { get; set; }

            [XmlAttribute]
            public string Caption { get; set; }

            [XmlAttribute]
            public string Version { get; set; }

            [XmlAttribute]
            public string Category { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            /// <summary>
            /// VideoFormat and Description are separate child elements; VideoFormat carries the
            /// media details.
            /// </summary>
            [XmlElement]
            public VideoFormat VideoFormat { get; set; }

            [XmlElement]
            public Description Description { get; set; }

        }

        /// <summary>
        /// Width, Height, Length, Format and FileSize are ints, so a non-numeric value, or a file
        /// size above 2,147,483,647 bytes, makes reading throw. URL is a child element here, not an
        /// attribute.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class VideoFormat
        {

            [XmlAttribute]
            public string Title { get; set; }

            [XmlAttribute]
            public int Width { get; set; }

            [XmlAttribute]
            public int Height { get; set; }

            [XmlAttribute]
            public int Length { get; set; }

            [XmlAttribute]
            public string Language { get; set; }

            [XmlAttribute]
            public int Format { get; set; }

            [XmlAttribute]
            public int FileSize { get; set; }

            [XmlAttribute]
            public string FileName { get; set; }

            [XmlElement]
            public string URL { get; set; }

        }

        /// <summary>
        /// Shares the id, delete and sortOrder pattern of VideoItem, with ImageFormat for the file
        /// details.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ImageItem
        {

            [XmlAttribute]
            public string Category { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            [XmlElement]
            public ImageFormat ImageFormat { get; set; }

            [XmlElement]
            public Description Description { get; set; }

        }

        /// <summary>
        /// Format, FileSize, Width and Height are parsed as ints and written even when 0; URL is
        /// read from a child element.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ImageFormat
        {

            [XmlAttribute]
            public int Format { get; set; }

            [XmlAttribute]
            public int FileSize { get; set; }

            [XmlAttribute]
            public string Title { get; set; }

            [XmlAttribute]
            public int Width { get; set; }

            [XmlAttribute]
            public int Height { get; set; }

            [XmlElement]
            public string URL { get; set; }
        }

        /// <summary>
        /// URL is an attribute here, whereas VideoFormat and ImageFormat read URL as a child
        /// element.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class TextItem
        {

            [XmlAttribute]
            public string Language { get; set; }

            [XmlAttribute]
            public string URL { get; set; }

            [XmlAttribute]
            public string Title { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            [XmlElement]
            public Description Description { get; set; }

        }

        /// <summary>
        /// RoomTypeText is read and written as the RoomType attribute, because a member can't share
        /// its enclosing class's name. NumberOfUnits and Quantity are ints, so non-numeric text
        /// makes reading throw.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class RoomType
        {

            [XmlAttribute]
            public int NumberOfUnits { get; set; }

            [XmlAttribute("RoomType")]
            public string RoomTypeText { get; set; }

            [XmlAttribute]
            public string RoomTypeCode { get; set; }

            [XmlAttribute]
            public string BedTypeCode { get; set; }

            [XmlAttribute]
            public bool NonSmoking { get; set; }

            [XmlAttribute]
            public int Quantity { get; set; }

            [XmlAttribute]
            public string PromotionCode { get; set; }

            [XmlAttribute]
            public string Allocation { get; set; }

            [XmlAttribute]
            public string Channel { get; set; }

            [XmlAttribute]
            public string Status { get; set; }

            [XmlAttribute]
            public string LimitType { get; set; }

            /// <summary>
            /// The attribute name is lowercase calculatedAvailability, unlike its neighbours, so
            /// the XML must use exactly that spelling.
            /// </summary>
            [XmlAttribute("calculatedAvailability")]
            public string CalculatedAvailability { get; set; }
        }

        /// <summary>
        /// Its Id attribute is spelled Id, not the lowercase id used by most other types, so the
        /// two spellings are not interchangeable in the XML. Id must also parse as a long.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Promotion
        {

            [XmlAttribute("Id")]
            public long Id { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string CampaignCode { get; set; }

            [XmlAttribute]
            public string CampaignName { get; set; }

            [XmlAttribute]
            public string Discount { get; set; }

            /// <summary>
            /// The TimeSpans wrapper holds elements named TimeSpan, the name of the nested class,
            /// each with Start and End parsed as DateTime.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(TimeSpan))]
            public List<TimeSpan> TimeSpans { get; set; }

        }

        /// <summary>
        /// Nested class that hides System.TimeSpan throughout BookingsDTO. Start and End are
        /// DateTime: they read as DateTime.MinValue when absent, make reading throw on text that
        /// can't be parsed, and are always written. Duration, MaxDuration and Increment stay as
        /// text. StayDates derives from it.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class TimeSpan
        {

            /// <summary>
            /// Because Start is not nullable, a missing start and DateTime.MinValue look the same
            /// to the caller.
            /// </summary>
            [XmlAttribute]
            public DateTime Start { get; set; }

            [XmlAttribute]
            public DateTime End { get; set; }

            [XmlAttribute]
            public string Duration { get; set; }

            [XmlAttribute]
            public string MaxDuration { get; set; }

            [XmlAttribute]
            public string Increment { get; set; }
        }

        /// <summary>
        /// Most codes are strings. ID_RequiredInd and PriceViewableInd are bools, and EffectiveDate
        /// and ExpireDate are DateTime, which read as DateTime.MinValue when absent.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class RatePlan
        {

            [XmlAttribute]
            public string BookingCode { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }

            [XmlAttribute]
            public string BookingPolicyCode { get; set; }

            [XmlAttribute]
            public string CancellationPolicyCode { get; set; }

            [XmlAttribute]
            public string TaxPolicyCode { get; set; }

            [XmlAttribute]
            public string ContractId { get; set; }

            [XmlAttribute]
            public string ContractName { get; set; }

            [XmlAttribute]
            public string RateIndicator { get; set; }

            [XmlAttribute]
            public string RatePlanType { get; set; }

            [XmlAttribute]
            public string RatePlanID { get; set; }

            [XmlAttribute]
            public string RatePlanName { get; set; }

            [XmlAttribute]
            public string MarketCode { get; set; }

            [XmlAttribute]
            public string AvailabilityStatus { get; set; }

            [XmlAttribute]
            public bool ID_RequiredInd { get; set; }

            [XmlAttribute]
            public bool PriceViewableInd { get; set; }

            [XmlAttribute]
            public string QualificationType { get; set; }

            /// <summary>
            /// The two dates are value types, so writing a RatePlan always emits them, as
            /// DateTime.MinValue when unset.
            /// </summary>
            [XmlAttribute]
            public DateTime EffectiveDate { get; set; }

            [XmlAttribute]
            public DateTime ExpireDate { get; set; }

            [XmlAttribute]
            public string PromotionCode { get; set; }

            [XmlElement]
            public Guarantee Guarantee { get; set; }

            [XmlElement]
            public CancelPenalties CancelPenalties { get; set; }

            /// <summary>
            /// Read from a RatePlanDescription element, named after the property, even though the
            /// type is Description.
            /// </summary>
            [XmlElement]
            public Description RatePlanDescription { get; set; }

            [XmlElement]
            public RatePlanInclusions RatePlanInclusions { get; set; }

            [XmlElement]
            public Commission Commission { get; set; }

            [XmlElement]
            public MealsIncluded MealsIncluded { get; set; }

            [XmlElement]
            public RestrictionStatus RestrictionStatus { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(AdditionalDetail))]
            public List<AdditionalDetail> AdditionalDetails { get; set; }

        }

        /// <summary>
        /// A PaymentCard can appear directly here and inside each GuaranteeAccepted; the two are
        /// read independently, and nothing here relates them.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Guarantee
        {

            [XmlAttribute]
            public string GuaranteeCode { get; set; }

            /// <summary>
            /// GuaranteesAccepted expects a wrapper of GuaranteeAccepted items, each of which can
            /// hold its own card.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(GuaranteeAccepted))]
            public List<GuaranteeAccepted> GuaranteesAccepted { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

            [XmlElement]
            public PaymentCard PaymentCard { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class GuaranteeAccepted
        {

            [XmlAttribute]
            public string GuaranteeID { get; set; }

            [XmlAttribute]
            public string GuaranteeSeriesCodeID { get; set; }

            [XmlAttribute]
            public string PaymentTransactionTypeCode { get; set; }

            [XmlElement]
            public PaymentCard PaymentCard { get; set; }

        }

        /// <summary>
        /// Card details are kept as text attributes, while CardHolderName and HideDetails are child
        /// elements.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class PaymentCard
        {

            [XmlAttribute]
            public string CardCode { get; set; }

            [XmlAttribute]
            public string CardNumber { get; set; }

            [XmlAttribute]
            public string SeriesCode { get; set; }

            [XmlAttribute]
            public string MaskedCardNumber { get; set; }

            /// <summary>
            /// ExpireDate is a string here, unlike the DateTime dates elsewhere, so the card expiry
            /// keeps whatever format the feed uses.
            /// </summary>
            [XmlAttribute]
            public string ExpireDate { get; set; }

            [XmlElement]
            public string CardHolderName { get; set; }

            [XmlElement]
            public Address Address { get; set; }

            [XmlElement]
            public VCCDetails VCCDetails { get; set; }

            [XmlElement]
            public string HideDetails { get; set; }

        }

        /// <summary>
        /// EffectiveDate and ExpireDate are DateTime, so an absent value reads as DateTime.MinValue
        /// and both are always written. The other address parts are child elements, and StateProv,
        /// CountryName and CompanyName are nested elements that carry their codes as attributes.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Address
        {

            [XmlAttribute]
            public DateTime EffectiveDate { get; set; }

            [XmlAttribute]
            public DateTime ExpireDate { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

            [XmlElement]
            public string AddressLine { get; set; }

            [XmlElement]
            public string CityName { get; set; }

            [XmlElement]
            public string PostalCode { get; set; }

            [XmlElement]
            public string County { get; set; }

            [XmlElement]
            public StateProv StateProv { get; set; }

            [XmlElement]
            public CountryName CountryName { get; set; }

            /// <summary>
            /// CompanyName's constructor sets Code to "Integration", so an Address read from XML
            /// whose CompanyName has no Code attribute still reports that value.
            /// </summary>
            [XmlElement]
            public CompanyName CompanyName { get; set; }

        }

        /// <summary>
        /// Used by BookingChannel, Address and CompanyInfo, with Text as the element content beside
        /// its attributes.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CompanyName
        {
            /// <summary>
            /// The default Code is set on every instance, including those XmlSerializer creates
            /// while reading. A Code attribute in the XML overwrites it, and setting it to null
            /// before writing leaves the attribute out.
            /// </summary>
            public CompanyName()
            {
                Code = "Integration";
            }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string CodeContext { get; set; }

            [XmlAttribute]
            public string Geonameid { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

            [XmlText]
            public string Text { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class StateProv
        {

            [XmlAttribute]
            public string StateCode { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class CountryName
        {

            [XmlAttribute]
            public string Code { get; set; }

        }

        /// <summary>
        /// Both values are child elements kept as strings, so the amount and the date are not
        /// parsed.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class VCCDetails
        {

            [XmlElement]
            public string AmountAllocated { get; set; }

            [XmlElement]
            public string ActivationDate { get; set; }

        }

        /// <summary>
        /// CancelPenalty is a list marked XmlElement, so penalties repeat directly under
        /// CancelPenalties with no wrapper of their own.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CancelPenalties
        {

            /// <summary>
            /// OnlineCancellationByGuest stays a string rather than a bool, so any text is
            /// accepted.
            /// </summary>
            [XmlAttribute]
            public string OnlineCancellationByGuest { get; set; }

            [XmlElement]
            public List<CancelPenalty> CancelPenalty { get; set; }

        }

        /// <summary>
        /// TextOnly, Priority, id, delete and sortOrder are value types, so they are parsed on
        /// reading and always written.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CancelPenalty
        {

            [XmlAttribute]
            public string PolicyCode { get; set; }

            [XmlAttribute]
            public bool TextOnly { get; set; }

            [XmlAttribute]
            public int Priority { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            [XmlElement]
            public Deadline Deadline { get; set; }

            [XmlElement]
            public AmountPercent AmountPercent { get; set; }

            /// <summary>
            /// Read from a PenaltyDescription element; the TimeSpans wrapper that follows holds
            /// TimeSpan items.
            /// </summary>
            [XmlElement]
            public Description PenaltyDescription { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(TimeSpan))]
            public List<TimeSpan> TimeSpans { get; set; }
        }

        /// <summary>
        /// All four attributes are strings, so offsets and drop times stay as text for the caller
        /// to interpret.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Deadline
        {

            [XmlAttribute]
            public string AbsoluteDeadline { get; set; }

            [XmlAttribute]
            public string OffsetTimeUnit { get; set; }

            /// <summary>
            /// The attribute name is given explicitly and differs from this property's spelling.
            /// Changing that name changes which attribute is read.
            /// </summary>
            [XmlAttribute("OffsetUnitMultiplier")]
            public string OffsetUnitMulitplier { get; set; }

            [XmlAttribute]
            public string OffsetDropTime { get; set; }

        }

        /// <summary>
        /// Inherits the Amount, Total, Unit and CurrencyCode attributes from Amount, so one element
        /// can carry both a fixed amount and a Percent.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class AmountPercent : Amount
        {

            /// <summary>
            /// NmbrOfNights is spelled as shown in the XML, and the value is kept as text rather
            /// than a number.
            /// </summary>
            [XmlAttribute]
            public string NmbrOfNights { get; set; }

            [XmlAttribute]
            public string BasisType { get; set; }

            [XmlAttribute]
            public string Percent { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class RatePlanInclusions
        {

            /// <summary>
            /// Both flags read false when absent, so a plan with no flags appears tax-exclusive and
            /// fee-exclusive to the caller.
            /// </summary>
            [XmlAttribute]
            public bool TaxInclusive { get; set; }

            [XmlAttribute]
            public bool ServiceFeeInclusive { get; set; }

            [XmlElement]
            public Description RatePlanInclusionDescription { get; set; }

        }

        /// <summary>
        /// PrepaidAmount, FlatCommission and CommissionPayableAmount share the plain Amount type
        /// and differ only in element name. CommissionableAmount adds TaxInclusiveIndicator on top
        /// of the same attributes.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Commission
        {

            [XmlAttribute]
            public string StatusType { get; set; }

            [XmlAttribute]
            public string Percent { get; set; }

            [XmlAttribute]
            public string ReasonCode { get; set; }

            [XmlAttribute]
            public string BillToID { get; set; }

            [XmlAttribute]
            public string Frequency { get; set; }

            [XmlAttribute]
            public string MaxCommissionUnitApplies { get; set; }

            [XmlAttribute]
            public string CapAmount { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            /// <summary>
            /// Read from a UniqueID element here, whereas ProfileInfo reads the same type from
            /// UniqueId.
            /// </summary>
            [XmlElement]
            public UniqueID UniqueID { get; set; }

            [XmlElement]
            public CommissionableAmount CommissionableAmount { get; set; }

            [XmlElement]
            public Amount PrepaidAmount { get; set; }

            [XmlElement]
            public Amount FlatCommission { get; set; }

            [XmlElement]
            public Amount CommissionPayableAmount { get; set; }

            [XmlElement]
            public Comment Comment { get; set; }

        }

        /// <summary>
        /// Its three attributes are plain strings, and the same type is read under two different
        /// element names.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class UniqueID
        {

            [XmlAttribute]
            public string URL { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ID { get; set; }

        }

        /// <summary>
        /// Adds one bool to Amount's attributes; it reads false when absent.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CommissionableAmount : Amount
        {

            [XmlAttribute]
            public bool TaxInclusiveIndicator { get; set; }

        }

        /// <summary>
        /// Base class of AmountPercent, CommissionableAmount, AdditionalDetail, Base and Discount,
        /// and through Base also of Total, so each of their elements carries these four attributes.
        /// It has no Serializable or XmlRoot attribute, and neither is needed for it to be read as
        /// a child element.
        /// </summary>
        public class Amount
        {

            /// <summary>
            /// Mapped to an attribute named Amount, because a member can't share its class's name.
            /// </summary>
            [XmlAttribute("Amount")]
            public string AmountValue { get; set; }

            /// <summary>
            /// This Total attribute is a string and is unrelated to the Total class, so a Total
            /// element carries its own Total attribute as well.
            /// </summary>
            [XmlAttribute]
            public string Total { get; set; }

            [XmlAttribute]
            public string Unit { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

        }

        /// <summary>
        /// MealPlanCodes is a single string; nothing here splits it.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class MealsIncluded
        {

            [XmlAttribute]
            public string MealPlanCodes { get; set; }

        }

        /// <summary>
        /// Restriction and Status are text, and SellThroughOpenIndicator reads false when absent.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class RestrictionStatus
        {

            [XmlAttribute]
            public string Restriction { get; set; }

            [XmlAttribute]
            public string Status { get; set; }

            [XmlAttribute]
            public bool SellThroughOpenIndicator { get; set; }
        }

        /// <summary>
        /// Type and Code sit beside the inherited amount attributes. DetailDescription is the
        /// element name used for its Description.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class AdditionalDetail : Amount
        {

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlElement]
            public Description DetailDescription { get; set; }

        }

        /// <summary>
        /// Rates expects a Rates wrapper of Rate items, and RoomRateDescription and OfferOverride
        /// are single child elements.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class RoomRate
        {

            [XmlAttribute]
            public string RoomTypeCode { get; set; }

            [XmlAttribute]
            public string PromotionRatePlanCode { get; set; }

            [XmlAttribute]
            public string HotelReference { get; set; }

            [XmlAttribute]
            public string ReservationReference { get; set; }

            [XmlAttribute]
            public string RatePlanType { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }

            [XmlAttribute]
            public string RatePlanCategory { get; set; }

            [XmlAttribute]
            public string PromotionCode { get; set; }

            [XmlAttribute]
            public string PackageConditionCode { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Rate))]
            public List<Rate> Rates { get; set; }

            [XmlElement]
            public Description RoomRateDescription { get; set; }

            [XmlElement]
            public OfferOverride OfferOverride { get; set; }
        }

        /// <summary>
        /// NumberOfUnits is an int and the two date bounds are DateTime, so all three are parsed
        /// and always written. Base and Discount are nested elements, both derived from Amount.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Rate
        {

            [XmlAttribute]
            public int NumberOfUnits { get; set; }

            [XmlAttribute]
            public DateTime EffectiveDate { get; set; }

            [XmlAttribute]
            public DateTime ExpireDate { get; set; }

            [XmlAttribute]
            public string AgeQualifyingCode { get; set; }

            [XmlElement]
            public Base Base { get; set; }

            [XmlElement]
            public Discount Discount { get; set; }
        }

        /// <summary>
        /// Adds before-tax, after-tax and related amounts as strings on top of Amount's attributes,
        /// so a value such as 100.00 keeps its formatting exactly as sent. Total derives from this
        /// class.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Base : Amount
        {

            [XmlAttribute]
            public string AmountBeforeTax { get; set; }

            [XmlAttribute]
            public string BaseAmount { get; set; }

            [XmlAttribute]
            public string AmountAfterTax { get; set; }

            [XmlAttribute]
            public string ExclusiveTaxAmount { get; set; }

            [XmlAttribute]
            public string GuestAmount { get; set; }

            [XmlAttribute]
            public string Commission { get; set; }

        }

        /// <summary>
        /// Derives from Amount, not Base, and declares its own AmountBeforeTax through Commission
        /// attributes with the same names as Base's; the two sets are separate properties on
        /// unrelated types.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Discount : Amount
        {

            [XmlAttribute]
            public string AppliesTo { get; set; }

            [XmlAttribute]
            public string ItemRPH { get; set; }

            /// <summary>
            /// The only parsed attribute here besides the inherited strings: it reads false when
            /// absent and is always written.
            /// </summary>
            [XmlAttribute]
            public bool TaxInclusive { get; set; }

            [XmlAttribute]
            public string Percent { get; set; }

            [XmlAttribute]
            public string DiscountCode { get; set; }

            [XmlAttribute]
            public string RestrictedDisplayIndicator { get; set; }

            [XmlAttribute]
            public string IndicatedDiscountPercent { get; set; }

            [XmlAttribute]
            public string AmountBeforeTax { get; set; }

            [XmlAttribute]
            public string BaseAmount { get; set; }

            [XmlAttribute]
            public string AmountAfterTax { get; set; }

            [XmlAttribute]
            public string ExclusiveTaxAmount { get; set; }

            [XmlAttribute]
            public string GuestAmount { get; set; }

            [XmlAttribute]
            public string Commission { get; set; }
        }

        /// <summary>
        /// All five attributes are strings, so the price adjustment percentage is not parsed.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class OfferOverride
        {

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string OverriddenRatePlanCode { get; set; }

            [XmlAttribute]
            public string PriceAdjustmentPercentage { get; set; }

        }

        /// <summary>
        /// Used by RoomStay.GuestCounts and ResGlobalInfo.GuestCounts. All three values are
        /// strings, so a count such as 2 stays the text "2" until the caller converts it.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class GuestCount
        {

            [XmlAttribute]
            public string AgeQualifyingCode { get; set; }

            [XmlAttribute]
            public string Age { get; set; }

            [XmlAttribute]
            public string Count { get; set; }

        }

        /// <summary>
        /// Wraps one GuaranteePayment. ResGlobalInfo holds a list of these, while RoomStay holds a
        /// single one.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class DepositPayment
        {

            [XmlElement]
            public GuaranteePayment GuaranteePayment { get; set; }

        }

        /// <summary>
        /// The installment counts, Priority and id are parsed as numbers, and TextOnly and delete
        /// as bools, each written even when unset. The amounts, deadline, on-hold terms and
        /// description are nested elements.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class GuaranteePayment
        {

            [XmlAttribute]
            public string PaymentCode { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string GuaranteeCode { get; set; }

            [XmlAttribute]
            public string Contract { get; set; }

            [XmlAttribute]
            public string ContractSource { get; set; }

            [XmlAttribute]
            public bool TextOnly { get; set; }

            /// <summary>
            /// MaxNumberOfInstallments and ChosenNumberOfInstallments both read 0 when absent, and
            /// no code here relates the one to the other.
            /// </summary>
            [XmlAttribute]
            public int MaxNumberOfInstallments { get; set; }

            [XmlAttribute]
            public int ChosenNumberOfInstallments { get; set; }

            [XmlAttribute]
            public int Priority { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            [XmlElement]
            public AmountPercent AmountPercent { get; set; }

            [XmlElement]
            public Deadline Deadline { get; set; }

            [XmlElement]
            public OnHold OnHold { get; set; }

            [XmlElement]
            public Description Description { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(TimeSpan))]
            public List<TimeSpan> TimeSpans { get; set; }
        }

        /// <summary>
        /// The numeric settings are ints, and the weekday flags are bools that read false when
        /// absent.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class OnHold
        {

            [XmlAttribute]
            public int Duration { get; set; }

            [XmlAttribute]
            public int MinimumLeadTime { get; set; }

            [XmlAttribute]
            public int AvailabilityThreshold { get; set; }

            [XmlAttribute]
            public int ReminderMailOffset { get; set; }

            [XmlAttribute]
            public string PromotionAmount { get; set; }

            [XmlAttribute]
            public string PromotionPercent { get; set; }

            /// <summary>
            /// The attribute names are the property names, so the XML must spell them Mon, Tue,
            /// Weds, Thur, Fri, Sat and Sun exactly.
            /// </summary>
            [XmlAttribute]
            public bool Mon { get; set; }

            [XmlAttribute]
            public bool Tue { get; set; }

            [XmlAttribute]
            public bool Weds { get; set; }

            [XmlAttribute]
            public bool Thur { get; set; }

            [XmlAttribute]
            public bool Fri { get; set; }

            [XmlAttribute]
            public bool Sat { get; set; }

            [XmlAttribute]
            public bool Sun { get; set; }

            /// <summary>
            /// StayDates extends the nested TimeSpan, so this element carries Start, End, Duration,
            /// MaxDuration and Increment plus periodType.
            /// </summary>
            [XmlElement]
            public StayDates StayDates { get; set; }
        }

        /// <summary>
        /// The only added attribute is the lowercase periodType, with its name given explicitly.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class StayDates : TimeSpan
        {

            [XmlAttribute("periodType")]
            public string PeriodType { get; set; }

        }

        /// <summary>
        /// Carries only a policy code; RatePlan.TaxPolicyCode holds a code as text too, and nothing
        /// here links them.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class TaxPolicy
        {
            [XmlAttribute]
            public string PolicyCode { get; set; }

        }

        /// <summary>
        /// Derives from Base, so a Total element carries Amount's four attributes, Base's six and
        /// RefundAmount, all as strings. It is used on RoomStays, RoomStay and ResGlobalInfo.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Total : Base
        {

            [XmlAttribute]
            public string RefundAmount { get; set; }

        }

        /// <summary>
        /// Appears both on RoomStay and inside TPA_Extensions. Discount, TaxDiscountIncluded and
        /// RedemptionFee are strings, while Coupon, Paid and HidePrice are bools that read false
        /// when absent.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Voucher
        {

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string Discount { get; set; }

            [XmlAttribute]
            public string TaxDiscountIncluded { get; set; }

            [XmlAttribute]
            public string RedemptionFee { get; set; }

            [XmlAttribute]
            public bool Coupon { get; set; }

            [XmlAttribute]
            public bool Paid { get; set; }

            [XmlAttribute]
            public bool HidePrice { get; set; }

            /// <summary>
            /// VoucherDescriptions, which follows, is a wrapper of MultimediaDescription items.
            /// </summary>
            [XmlElement]
            public VoucherAmount VoucherAmount { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(MultimediaDescription))]
            public List<MultimediaDescription> VoucherDescriptions { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(TimeSpan))]
            public List<TimeSpan> TimeSpans { get; set; }

        }

        /// <summary>
        /// Same attribute names as GuestDiscount, but here Value is numeric.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class VoucherAmount
        {

            [XmlAttribute]
            public string Mode { get; set; }

            /// <summary>
            /// Parsed as a float with invariant culture, so "12.5" reads as 12.5 and a comma
            /// decimal makes reading throw. A float holds about seven significant digits, so longer
            /// values lose precision.
            /// </summary>
            [XmlAttribute]
            public float Value { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string PriceBase { get; set; }

        }

        /// <summary>
        /// Start and End are DateTime and Code is text. This Allocation element is separate from
        /// the Allocation string attribute on RoomType.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Allocation
        {

            [XmlAttribute]
            public DateTime Start { get; set; }

            [XmlAttribute]
            public DateTime End { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

        }

        /// <summary>
        /// HotelNameText maps to the HotelName attribute because the class also has a HotelName
        /// property for the element of that name, and two members can't share a name; the hotel
        /// name can therefore arrive in either form.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class BasicPropertyInfo
        {

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlAttribute]
            public string TimeZone { get; set; }

            [XmlAttribute]
            public string PrimaryLangID { get; set; }

            [XmlAttribute]
            public string BrandCode { get; set; }

            [XmlAttribute]
            public string HotelCode { get; set; }

            [XmlAttribute("HotelName")]
            public string HotelNameText { get; set; }

            [XmlAttribute]
            public string ChainName { get; set; }

            [XmlElement]
            public Position Position { get; set; }

            [XmlElement]
            public Address Address { get; set; }

            [XmlElement]
            public Email Email { get; set; }

            [XmlElement]
            public URL URL { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ContactNumber))]
            public List<ContactNumber> ContactNumbers { get; set; }

            [XmlElement]
            public Award Award { get; set; }

            /// <summary>
            /// Descriptions is a list marked XmlElement, so each Descriptions element repeats
            /// directly under BasicPropertyInfo and holds its own MultimediaDescriptions wrapper.
            /// </summary>
            [XmlElement]
            public List<Descriptions> Descriptions { get; set; }

            [XmlElement]
            public HotelName HotelName { get; set; }

        }

        /// <summary>
        /// Latitude and Longitude stay strings, so reading them involves no decimal parsing or
        /// culture rules.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Position
        {

            [XmlAttribute]
            public string Latitude { get; set; }

            [XmlAttribute]
            public string Longitude { get; set; }

        }

        /// <summary>
        /// The address text is the element content, and EmailType, RPH and ShareMarketInd are
        /// attributes. Used by BasicPropertyInfo and Customer.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Email
        {

            [XmlAttribute]
            public string EmailType { get; set; }

            [XmlAttribute]
            public string RPH { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

            [XmlText]
            public string Text { get; set; }

        }

        /// <summary>
        /// Holds only attributes; with no XmlText property, any text inside a URL element is not
        /// kept.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class URL
        {

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

        }

        /// <summary>
        /// Every part of the number is a separate string attribute, so leading zeros in codes are
        /// kept.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ContactNumber
        {

            [XmlAttribute]
            public string PhoneTechType { get; set; }

            [XmlAttribute]
            public string CountryAccessCode { get; set; }

            [XmlAttribute]
            public string AreaCityCode { get; set; }

            [XmlAttribute]
            public string PhoneNumber { get; set; }

            [XmlAttribute]
            public string Extension { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

        }

        /// <summary>
        /// Rating stays a string, so a value such as 4.5 is not parsed, while id, delete and
        /// sortOrder are.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Award
        {

            [XmlAttribute]
            public string Provider { get; set; }

            [XmlAttribute]
            public string Rating { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class Descriptions
        {

            [XmlArray]
            [XmlArrayItem(typeof(MultimediaDescription))]
            public List<MultimediaDescription> MultimediaDescriptions { get; set; }

        }

        /// <summary>
        /// Read from the HotelName element, separate from the HotelName attribute held in
        /// BasicPropertyInfo.HotelNameText.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class HotelName
        {

            [XmlAttribute]
            public string HotelShortName { get; set; }

            [XmlAttribute]
            public string Language { get; set; }

        }

        /// <summary>
        /// PrimaryIndicator reads false when absent, so a guest list with no flags has no primary
        /// guest set.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ResGuest
        {

            [XmlAttribute]
            public string ResGuestRPH { get; set; }

            [XmlAttribute]
            public string AgeQualifyingCode { get; set; }

            [XmlAttribute]
            public bool PrimaryIndicator { get; set; }

            [XmlAttribute]
            public string PersonType { get; set; }

            /// <summary>
            /// The Profiles wrapper holds ProfileInfo items, not Profile, and each ProfileInfo then
            /// contains a Profile element.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(ProfileInfo))]
            public List<ProfileInfo> Profiles { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

        }

        /// <summary>
        /// Pairs a Profile with a UniqueID, either of which may be absent and stay null.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ProfileInfo
        {

            [XmlElement]
            public Profile Profile { get; set; }

            /// <summary>
            /// Read from an element spelled UniqueId, the property's name. Because XML is
            /// case-sensitive, a UniqueID element here is skipped.
            /// </summary>
            [XmlElement]
            public UniqueID UniqueId { get; set; }
        }

        /// <summary>
        /// Customer and CompanyInfo are both optional elements, so either, both or neither may be
        /// filled, depending on the XML.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Profile
        {

            [XmlAttribute]
            public string RPH { get; set; }

            [XmlAttribute]
            public string ShareAllSynchInd { get; set; }

            [XmlAttribute]
            public string ShareAllMarketInd { get; set; }

            [XmlAttribute]
            public string ProfileType { get; set; }

            [XmlElement]
            public Customer Customer { get; set; }

            [XmlElement]
            public CompanyInfo CompanyInfo { get; set; }

            [XmlElement]
            public TPA_Extensions TPA_Extensions { get; set; }

        }

        /// <summary>
        /// BirthDate is a DateTime, so a profile without one reads as DateTime.MinValue. The name,
        /// phone, email and address follow as child elements.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Customer
        {

            [XmlAttribute]
            public DateTime BirthDate { get; set; }

            [XmlAttribute]
            public string Gender { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlAttribute]
            public string Language { get; set; }

            [XmlElement]
            public PersonName PersonName { get; set; }

            [XmlElement]
            public Telephone Telephone { get; set; }

            [XmlElement]
            public Email Email { get; set; }

            [XmlElement]
            public Address Address { get; set; }

        }

        /// <summary>
        /// NameType and ShareMarketInd are attributes, and the name parts are child elements kept
        /// as text.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class PersonName
        {

            [XmlAttribute]
            public string NameType { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

            [XmlElement]
            public string GivenName { get; set; }

            [XmlElement]
            public string MiddleName { get; set; }

            [XmlElement]
            public string Surname { get; set; }

            [XmlElement]
            public string NameTitle { get; set; }

        }

        /// <summary>
        /// Has the same phone attributes as ContactNumber plus EffectiveDate and ExpireDate, which
        /// are DateTime and written even when unset. Used by Customer.Telephone and
        /// CompanyInfo.TelephoneInfo.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Telephone
        {

            [XmlAttribute]
            public DateTime EffectiveDate { get; set; }

            [XmlAttribute]
            public DateTime ExpireDate { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

            [XmlAttribute]
            public string PhoneTechType { get; set; }

            [XmlAttribute]
            public string CountryAccessCode { get; set; }

            [XmlAttribute]
            public string AreaCityCode { get; set; }

            [XmlAttribute]
            public string PhoneNumber { get; set; }

            [XmlAttribute]
            public string Extension { get; set; }

        }

        /// <summary>
        /// TelephoneInfo is read from an element of that name, not Telephone. AddressInfo is a
        /// separate type from Address and has no date attributes.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CompanyInfo
        {

            [XmlElement]
            public CompanyName CompanyName { get; set; }

            [XmlElement]
            public AddressInfo AddressInfo { get; set; }

            /// <summary>
            /// Because the element name comes from the property, the XML must use TelephoneInfo
            /// here.
            /// </summary>
            [XmlElement]
            public Telephone TelephoneInfo { get; set; }

            [XmlElement]
            public URL URL { get; set; }

        }

        /// <summary>
        /// Mirrors Address without the DateTime attributes, with a Geonameid attribute added.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class AddressInfo
        {

            [XmlAttribute]
            public string Geonameid { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string ShareMarketInd { get; set; }

            [XmlElement]
            public string AddressLine { get; set; }

            [XmlElement]
            public string CityName { get; set; }

            [XmlElement]
            public string PostalCode { get; set; }

            [XmlElement]
            public string County { get; set; }

            [XmlElement]
            public StateProv StateProv { get; set; }

            [XmlElement]
            public CountryName CountryName { get; set; }

        }

        /// <summary>
        /// Used both on HotelReservation and on Profile. Each list expects a wrapper named after
        /// the property, such as Erratas holding Errata items, and Voucher is the same type as
        /// RoomStay.Voucher.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class TPA_Extensions
        {

            [XmlArray]
            [XmlArrayItem(typeof(Service))]
            public List<Service> Services { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(CustomQuestion))]
            public List<CustomQuestion> CustomQuestions { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Errata))]
            public List<Errata> Erratas { get; set; }

            [XmlElement]
            public ItineraryReference ItineraryReference { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Reward))]
            public List<Reward> Rewards { get; set; }

            [XmlElement]
            public Voucher Voucher { get; set; }

        }

        /// <summary>
        /// Appears under HotelReservation.Services and TPA_Extensions.Services, and its prepayment
        /// and refund types stay strings.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Service
        {

            [XmlAttribute]
            public string ServiceCode { get; set; }

            [XmlAttribute]
            public string PrepaymentType { get; set; }

            [XmlAttribute]
            public string CancellationRefundType { get; set; }

            /// <summary>
            /// MultimediaDescriptions expects a wrapper; ServiceConstraints and ServiceRates are
            /// single child elements.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(MultimediaDescription))]
            public List<MultimediaDescription> MultimediaDescriptions { get; set; }

            [XmlElement]
            public ServiceConstraints ServiceConstraints { get; set; }

            [XmlElement]
            public ServiceRates ServiceRates { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class ServiceConstraints
        {

            [XmlElement]
            public Availability Availability { get; set; }

        }

        /// <summary>
        /// UponRequest reads false when absent.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Availability
        {

            [XmlAttribute]
            public bool UponRequest { get; set; }

        }

        /// <summary>
        /// ServiceRate is a flat list of repeated elements, while each ServiceRate holds a
        /// BaseByGuestAmts wrapper of BaseByGuestAmt items.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ServiceRates
        {

            /// <summary>
            /// NumberOfUnits and PriceBase are text, so unit counts are not parsed here.
            /// </summary>
            [XmlAttribute]
            public string NumberOfUnits { get; set; }

            [XmlAttribute]
            public string PriceBase { get; set; }

            [XmlElement]
            public List<ServiceRate> ServiceRate { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class ServiceRate
        {

            [XmlArray]
            [XmlArrayItem(typeof(BaseByGuestAmt))]
            public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }

        }

        /// <summary>
        /// Both amounts are strings, so their formatting is kept exactly as received.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class BaseByGuestAmt
        {

            [XmlAttribute]
            public string BaseAmount { get; set; }

            [XmlAttribute]
            public string AmountAfterTax { get; set; }

        }

        /// <summary>
        /// Its Id attribute has no explicit name, so the XML must spell it Id. Mandatory reads
        /// false when absent, and Translations and Answers each use wrappers.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class CustomQuestion
        {

            [XmlAttribute]
            public string Id { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public bool Mandatory { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Translation))]
            public List<Translation> Translations { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Answer))]
            public List<Answer> Answers { get; set; }

        }

        /// <summary>
        /// Carries only a Language attribute; with no XmlText property, any text inside a
        /// Translation element is not kept.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Translation
        {

            [XmlAttribute]
            public string Language { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class Answer
        {

            /// <summary>
            /// Each Answer holds a single Translation element, so an answer in several languages
            /// can't be held here.
            /// </summary>
            [XmlElement]
            public Translation Translation { get; set; }

        }

        /// <summary>
        /// StartDate and EndDate are DateTime and are parsed. Text holds the content along with its
        /// language and id attributes.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Errata
        {

            [XmlAttribute]
            public DateTime StartDate { get; set; }

            [XmlAttribute]
            public DateTime EndDate { get; set; }

            [XmlElement]
            public Text Text { get; set; }

        }

        /// <summary>
        /// Both identifiers are strings and are passed on as received.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ItineraryReference
        {

            [XmlAttribute]
            public string PropertyID { get; set; }

            [XmlAttribute]
            public string ReservationID { get; set; }

        }

        /// <summary>
        /// Amount and GuestAmount reuse the plain Amount type under their own element names,
        /// Discount is read into GuestDiscount, and GuestId is element text.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Reward
        {

            [XmlAttribute]
            public string Channel { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlElement]
            public Amount Amount { get; set; }

            [XmlElement]
            public Amount GuestAmount { get; set; }

            [XmlElement]
            public string GuestId { get; set; }

            [XmlElement]
            public GuestDiscount Discount { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(GuestDescription))]
            public List<GuestDescription> Descriptions { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Reference))]
            public List<Reference> References { get; set; }

        }

        /// <summary>
        /// Same attribute names as VoucherAmount, but Value is a string here, so it is kept without
        /// any numeric parsing.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class GuestDiscount
        {

            [XmlAttribute]
            public string Mode { get; set; }

            [XmlAttribute]
            public string Value { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string PriceBase { get; set; }

        }

        /// <summary>
        /// Holds only LanguageCode; any text inside the element is not kept.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class GuestDescription
        {

            [XmlAttribute]
            public string LanguageCode { get; set; }

        }

        /// <summary>
        /// Timestamp is a string, so it is not parsed as a date.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Reference
        {

            [XmlAttribute]
            public string Id { get; set; }

            [XmlAttribute]
            public string Timestamp { get; set; }

        }

        /// <summary>
        /// Reservation-wide details read beside RoomStays: IDs, guest counts, dates, comments,
        /// guarantee, deposits, penalties, fees and Total. DepositPayments is a wrapper list,
        /// whereas RoomStay holds a single DepositPayment.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class ResGlobalInfo
        {

            [XmlArray]
            [XmlArrayItem(typeof(HotelReservationID))]
            public List<HotelReservationID> HotelReservationIDs { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(GuestCount))]
            public List<GuestCount> GuestCounts { get; set; }

            /// <summary>
            /// This TimeSpan is the nested class, so reservation-wide Start and End are parsed as
            /// DateTime.
            /// </summary>
            [XmlElement]
            public TimeSpan TimeSpan { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

            [XmlElement]
            public Guarantee Guarantee { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(DepositPayment))]
            public List<DepositPayment> DepositPayments { get; set; }

            [XmlElement]
            public CancelPenalties CancelPenalties { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Fee))]
            public List<Fee> Fees { get; set; }

            [XmlElement]
            public Total Total { get; set; }

        }

        /// <summary>
        /// The identifier values are strings, except ForGuest, a bool that reads false, and
        /// ResID_Date and CancellationDate, which are DateTime.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class HotelReservationID
        {

            [XmlAttribute]
            public string ResID_Type { get; set; }

            [XmlAttribute]
            public string ResID_Value { get; set; }

            [XmlAttribute]
            public string ResID_Source { get; set; }

            [XmlAttribute]
            public string ResID_SourceContext { get; set; }

            /// <summary>
            /// A missing ResID_Date or CancellationDate reads as DateTime.MinValue rather than
            /// null, and both are written out even when unset.
            /// </summary>
            [XmlAttribute]
            public DateTime ResID_Date { get; set; }

            [XmlAttribute]
            public bool ForGuest { get; set; }

            [XmlAttribute]
            public string ResGuestRPH { get; set; }

            [XmlAttribute]
            public string CancelOriginatorCode { get; set; }

            [XmlAttribute]
            public DateTime CancellationDate { get; set; }

            [XmlAttribute]
            public string ResID_PIN { get; set; }

            [XmlAttribute]
            public string ResID_SourceType { get; set; }

            [XmlAttribute]
            public string ResID_AdditionalChannelParameter { get; set; }

            [XmlAttribute]
            public string ConfirmationSecret { get; set; }

        }

        /// <summary>
        /// Holds only a Taxes wrapper of Tax items, so any attributes placed on the Fee element
        /// itself are not kept.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Fee
        {

            [XmlArray]
            [XmlArrayItem(typeof(Tax))]
            public List<Tax> Taxes { get; set; }

        }

        /// <summary>
        /// Mixes explicit camelCase attribute names, minApplicableAge, maxApplicableAge,
        /// maxTotalCharge and subSetId, with PascalCase defaults.
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Tax
        {

            [XmlAttribute]
            public string Base { get; set; }

            /// <summary>
            /// The age bounds and subSetId are ints, so an absent age reads as 0 and is written
            /// back as 0.
            /// </summary>
            [XmlAttribute("minApplicableAge")]
            public int MinApplicableAge { get; set; }

            [XmlAttribute("maxApplicableAge")]
            public int MaxApplicableAge { get; set; }

            [XmlAttribute("maxTotalCharge")]
            public string MaxTotalCharge { get; set; }

            [XmlAttribute("subSetId")]
            public int SubSetId { get; set; }

            [XmlAttribute]
            public string UISettingDescription { get; set; }

            [XmlAttribute]
            public string UISettingMaxTotalCharge { get; set; }

            [XmlAttribute]
            public string BaseAmountType { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string Percent { get; set; }

            /// <summary>
            /// Here Amount is a plain string attribute and is unrelated to the Amount class.
            /// </summary>
            [XmlAttribute]
            public string Amount { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlAttribute]
            public DateTime EffectiveDate { get; set; }

            [XmlAttribute]
            public DateTime ExpireDate { get; set; }

            [XmlAttribute("id")]
            public long Id { get; set; }

            [XmlAttribute("delete")]
            public bool Delete { get; set; }

            [XmlAttribute("sortOrder")]
            public int SortOrder { get; set; }

            [XmlAttribute]
            public string Discount { get; set; }

            /// <summary>
            /// Read from a TaxDescription element, named after the property, not Description.
            /// </summary>
            [XmlElement]
            public Description TaxDescription { get; set; }


        }
    }
}
