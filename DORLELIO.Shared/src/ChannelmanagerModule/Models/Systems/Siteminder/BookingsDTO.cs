/*
 * Defines the classes that XmlSerializer maps to and from the OpenTravel (OTA) XML messages
 * exchanged with Siteminder. The types are nested inside one container class and form a tree.
 * OTA_ReadRQ is the outgoing request that asks for reservations of one hotel. OTA_ResRetrieveRS is
 * the reply that carries HotelReservation items. OTA_NotifReportRQ reports back on reservations,
 * with an optional error list. The request types fill their header attributes and the required
 * child objects in their constructors, so a newly built request serializes with its nesting
 * already in place. Nearly every value is a string, so the XML text passes through unparsed and
 * unchecked.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion


#nullable enable


namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Siteminder
{
    #region BookingsDTO

    /// <summary>
    /// Has no members of its own and only groups the message types, so outside code names them as
    /// BookingsDTO.X. Each nested type that XmlSerializer touches must stay public and keep a
    /// public parameterless constructor. Otherwise building the serializer throws. This matters for
    /// any class given a parameterized constructor.
    /// </summary>
    public class BookingsDTO
    {
        /// <summary>
        /// The root element is named after the class because XmlRoot gives no ElementName. The
        /// element carries the OTA 2003/05 namespace, and deserialization expects input in that
        /// namespace.
        /// </summary>
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05"), Serializable]
        public class OTA_NotifReportRQ
        {
            /// <summary>
            /// XmlSerializer also calls this constructor when it reads a report. Any TimeStamp,
            /// EchoToken or Version attribute in the XML then overwrites the generated value, and a
            /// missing one keeps the value made here.
            /// </summary>
            public OTA_NotifReportRQ()
            {
                // Takes the server's local clock and writes it to the second with the local UTC
                // offset appended by zzz, for example +02:00. The literal T separates the date
                // from the time.
                TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                // Gives a new random GUID in its default 36-character hyphenated form for each
                // report, so two reports built in a row never share a token.
                EchoToken = Guid.NewGuid().ToString();
                Version = "1.0";
                // Builds the chain NotifDetails → HotelNotifReport → empty HotelReservations list
                // through their constructors. A caller can therefore add reservations at once
                // without null checks.
                NotifDetails = new();
            }




            [XmlAttribute]
            public string TimeStamp { get; set; }
            [XmlAttribute]
            public string EchoToken { get; set; }
            [XmlAttribute]
            public string Version { get; set; }

            /// <summary>
            /// Left null unless assigned, and XmlSerializer then omits the element. Both the
            /// element and its text are kept as a plain string.
            /// </summary>
            [XmlElement]
            public string Success { get; set; }


            [XmlElement]
            public NotifDetails NotifDetails { get; set; }


            /// <summary>
            /// Not created in the constructor, so the Errors wrapper is absent unless a caller
            /// assigns a list. When a list is set, each item is written as an Error child inside an
            /// Errors element.
            /// </summary>
            [XmlArray, XmlArrayItem(typeof(Error))]
            public List<Error> Errors { get; set; }
        }

        /// <summary>
        /// Exists only to produce the NotifDetails nesting level. Its constructor creates the
        /// HotelNotifReport so the path down to the reservation list is never null after
        /// construction.
        /// </summary>
        public class NotifDetails
        {
            public NotifDetails()
            {
                HotelNotifReport = new();
            }


            [XmlElement]
            public HotelNotifReport HotelNotifReport { get; set; }
        }

        public class HotelNotifReport
        {
            public HotelNotifReport()
            {
                HotelReservations = new();
            }

            /// <summary>
            /// Serialized as a HotelReservations wrapper holding one HotelReservation element per
            /// item. An empty list still writes the wrapper element with no children.
            /// </summary>
            [XmlArray, XmlArrayItem(typeof(HotelReservation))]
            public List<HotelReservation> HotelReservations { get; set; }
        }

        public class Error
        {
            public Error()
            {

            }

            /// <summary>
            /// The parameter order is code, type, text, while the properties are declared Type then
            /// Code. Callers passing positional arguments must follow the constructor order, not
            /// the property order.
            /// </summary>
            public Error(string code, string type, string text)
            {
                Code = code;
                Type = type;
                Text = text;
            }


            [XmlAttribute]
            public string Type { get; set; }
            [XmlAttribute]
            public string Code { get; set; }
            /// <summary>
            /// XmlText puts Text into the element body rather than into an attribute, so an Error
            /// looks like an element with Type and Code attributes and the message as its content.
            /// </summary>
            [XmlText]
            public string Text { get; set; }
        }

        /// <summary>
        /// The outgoing read request. The two-argument constructor builds the full request, and the
        /// parameterless one exists for the serializer.
        /// </summary>
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05"), Serializable]
        public class OTA_ReadRQ
        {
            /// <summary>
            /// Creates only the empty POS and ReadRequests objects. TimeStamp, EchoToken and
            /// Version stay null and are omitted from output unless set later or filled from XML on
            /// deserialization.
            /// </summary>
            public OTA_ReadRQ()
            {
                POS = new();
                ReadRequests = new();
            }

            /// <summary>
            /// Traced: the call with arguments "A" and "H" yields POS/Source/RequestorID with ID
            /// "A" and Type "22". It also yields one HotelReadRequest with HotelCode "H" whose
            /// SelectionCriteria has SelectionType "Undelivered". The header values are generated
            /// the same way as in OTA_NotifReportRQ.
            /// </summary>
            public OTA_ReadRQ(string siteminderId, string hotelId)
            {
                TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                EchoToken = Guid.NewGuid().ToString();
                Version = "1.0";
                POS = new(siteminderId);
                // Exactly one read request per message, so reading several hotels requires several
                // OTA_ReadRQ objects or appending to ReadRequests afterwards.
                ReadRequests = new() { new(hotelId) };
            }



            [XmlAttribute]
            public string TimeStamp { get; set; }
            [XmlAttribute]
            public string EchoToken { get; set; }
            [XmlAttribute]
            public string Version { get; set; }

            [XmlElement]
            public POS POS { get; set; }

            [XmlArray, XmlArrayItem(typeof(HotelReadRequest))]
            public List<HotelReadRequest> ReadRequests { get; set; }
        }

        /// <summary>
        /// XmlRoot on this and the other nested types only takes effect when the type itself is
        /// serialized as the document root. As a member, the property's XmlElement governs the
        /// element name.
        /// </summary>
        [XmlRoot, Serializable]
        public class POS
        {
            public POS()
            {
                Source = new();
            }

            public POS(string siteminderId)
            {
                Source = new(siteminderId);
            }


            [XmlElement]
            public Source Source { get; set; }
        }

        [XmlRoot, Serializable]
        public class Source
        {
            public Source()
            {
                RequestorID = new();
            }

            /// <summary>
            /// Passes the identifier down to RequestorID. BookingChannel is not created by either
            /// constructor, so it is absent from the output unless assigned.
            /// </summary>
            public Source(string siteminderId)
            {
                RequestorID = new(siteminderId);
            }



            [XmlElement]
            public RequestorID RequestorID { get; set; }

            [XmlElement]
            public BookingChannel BookingChannel { get; set; }
        }

        [XmlRoot, Serializable]
        public class RequestorID
        {
            public RequestorID()
            {

            }

            /// <summary>
            /// Sets Type to the fixed string "22" together with the given ID. The parameterless
            /// constructor leaves both attributes null, so a RequestorID built that way writes
            /// neither.
            /// </summary>
            public RequestorID(string siteminderId)
            {
                ID = siteminderId;
                Type = "22";
            }




            [XmlAttribute]
            public string ID { get; set; }
            [XmlAttribute]
            public string Type { get; set; }
        }

        [XmlRoot, Serializable]
        public class BookingChannel
        {
            [XmlAttribute]
            public string Primary { get; set; }
            /// <summary>
            /// The property initializer applies on every construction. A deserialized
            /// BookingChannel therefore keeps "22" whenever the XML has no Type attribute, while
            /// Primary stays null.
            /// </summary>
            [XmlAttribute]
            public string Type { get; set; } = "22";
            [XmlElement]
            public CompanyName CompanyName { get; set; }
        }

        [XmlRoot, Serializable]
        public class CompanyName
        {
            [XmlAttribute]
            public string Code { get; set; }
            [XmlText]
            public string Text { get; set; }
        }

        [XmlRoot, Serializable]
        public class HotelReadRequest
        {
            public HotelReadRequest()
            {
                SelectionCriteria = new();
            }

            /// <summary>
            /// Sets HotelCode and still creates SelectionCriteria, so every request built here asks
            /// for SelectionType "Undelivered". ResStatus stays null and is left out.
            /// </summary>
            public HotelReadRequest(string hotelId)
            {
                HotelCode = hotelId;
                SelectionCriteria = new();
            }



            [XmlAttribute]
            public string HotelCode { get; set; }

            [XmlElement]
            public SelectionCriteria SelectionCriteria { get; set; }
        }

        [XmlRoot, Serializable]
        public class SelectionCriteria
        {
            /// <summary>
            /// The default applies both to new requests and to deserialized ones whose XML lacks
            /// SelectionType.
            /// </summary>
            public SelectionCriteria()
            {
                SelectionType = "Undelivered";
            }



            [XmlAttribute]
            public string SelectionType { get; set; }
            [XmlAttribute]
            public string ResStatus { get; set; }
        }

        /// <summary>
        /// Has no constructor. ReservationsList stays null when the response has no
        /// ReservationsList element, and it becomes an empty list when the wrapper is present but
        /// holds no HotelReservation children. Callers must handle both cases.
        /// </summary>
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05"), Serializable]
        public class OTA_ResRetrieveRS
        {
            [XmlElement]
            public string Success { get; set; }
            [XmlArray, XmlArrayItem(typeof(HotelReservation))]
            public List<HotelReservation> ReservationsList { get; set; }
        }

        [XmlRoot, Serializable]
        public class HotelReservation
        {
            /// <summary>
            /// Only ResGlobalInfo and the UniqueID list are pre-created. RoomStays, ResGuests,
            /// Services and POS remain null until assigned or read from XML.
            /// </summary>
            public HotelReservation()
            {
                ResGlobalInfo = new();
                UniqueID = new();
            }

            /// <summary>
            /// Traced: the call with arguments "U1" and "B7" yields one UniqueID with Type "14" and
            /// ID "U1". It also yields ResGlobalInfo holding one HotelReservationID with ResID_Type
            /// "14" and ResID_Value "B7". This is the shape added to
            /// HotelNotifReport.HotelReservations when reporting.
            /// </summary>
            public HotelReservation(string uniqueId, string externalBookingNumber)
            {
                ResGlobalInfo = new(externalBookingNumber);
                UniqueID = new() { new(uniqueId) };
            }




            /// <summary>
            /// Dates and status are kept as raw attribute text. No date parsing or validation
            /// happens here, so a malformed value deserializes without error and only fails where
            /// other code converts it.
            /// </summary>
            [XmlAttribute]
            public string CreateDateTime { get; set; }
            [XmlAttribute]
            public string LastModifyDateTime { get; set; }
            [XmlAttribute]
            public string ResStatus { get; set; }


            /// <summary>
            /// XmlElement on a list writes one UniqueID element per item directly under
            /// HotelReservation with no wrapper. An empty list writes nothing.
            /// </summary>
            [XmlElement]
            public List<UniqueID> UniqueID { get; set; }

            [XmlElement]
            public POS POS { get; set; }

            [XmlElement]
            public ResGlobalInfo ResGlobalInfo { get; set; }

            [XmlArray, XmlArrayItem(typeof(RoomStay))]
            public List<RoomStay> RoomStays { get; set; }

            [XmlArray, XmlArrayItem(typeof(ResGuest))]
            public List<ResGuest> ResGuests { get; set; }

            [XmlArray, XmlArrayItem(typeof(Service))]
            public List<Service> Services { get; set; }
        }

        [XmlRoot, Serializable] public class UniqueID
        {
            public UniqueID()
            {

            }

            /// <summary>
            /// ID_Context is not set by either constructor and is only filled from incoming XML or
            /// by the caller.
            /// </summary>
            public UniqueID(string uniqueId)
            {
                Type = "14";
                ID = uniqueId;
            }



            [XmlAttribute]
            public string Type { get; set; }
            [XmlAttribute]
            public string ID { get; set; }
            [XmlAttribute]
            public string ID_Context { get; set; }
        }

        [XmlRoot, Serializable]
        public class ResGlobalInfo
        {
            public ResGlobalInfo()
            {
                HotelReservationIDs = new();
            }

            /// <summary>
            /// Builds a one-item HotelReservationIDs list. Every other member stays null, so only
            /// the reservation ID is written for a report built this way.
            /// </summary>
            public ResGlobalInfo(string externalBookingNumber)
            {
                HotelReservationIDs = new() { new(externalBookingNumber) };
            }




            /// <summary>
            /// Unlike HotelReservation.ResStatus, which is an attribute, this status is a child
            /// element. The two are separate values and are not synchronized.
            /// </summary>
            [XmlElement]
            public string ResStatus { get; set; }

            [XmlElement]
            public BookingChannel BookingChannel { get; set; }

            [XmlArray, XmlArrayItem(typeof(HotelReservationID))]
            public List<HotelReservationID> HotelReservationIDs { get; set; }

            [XmlElement]
            public Total Total { get; set; }

            [XmlArray, XmlArrayItem(typeof(ProfileInfo))]
            public List<ProfileInfo> Profiles { get; set; }

            [XmlArray, XmlArrayItem(typeof(Membership))]
            public List<Membership> Memberships { get; set; }

            [XmlArray, XmlArrayItem(typeof(Fee))]
            public List<Fee> Fees { get; set; }

            [XmlElement]
            public DepositPayments DepositPayments { get; set; }

            [XmlElement]
            public Guarantee Guarantee { get; set; }

            [XmlArray, XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

            [XmlElement]
            public BasicPropertyInfo BasicPropertyInfo { get; set; }
        }

        [XmlRoot, Serializable]
        public class HotelReservationID
        {
            public HotelReservationID()
            {

            }

            /// <summary>
            /// Stores the booking number as ResID_Value and fixes ResID_Type to "14".
            /// </summary>
            public HotelReservationID(string externalBookingNumber)
            {
                ResID_Value = externalBookingNumber;
                ResID_Type = "14";
            }



            [XmlAttribute]
            public string ResID_Value { get; set; }
            [XmlAttribute]
            public string ResID_Type { get; set; }
        }

        /// <summary>
        /// Reused for the reservation total, room stay total and the Base and Total of rates and
        /// prices. The element name comes from each property, so the same class appears as Total or
        /// Base. Amounts and currency stay strings, with no arithmetic or rounding.
        /// </summary>
        [Serializable]
        public class Total
        {
            [XmlAttribute]
            public string AmountAfterTax { get; set; }
            [XmlAttribute]
            public string AmountBeforeTax { get; set; }
            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlElement]
            public Taxes Taxes { get; set; }
        }

        [Serializable]
        public class Taxes
        {
            [XmlAttribute]
            public string Amount { get; set; }

            /// <summary>
            /// XmlElement on the list writes repeated Tax elements directly under Taxes with no
            /// wrapper.
            /// </summary>
            [XmlElement]
            public List<Tax> Tax { get; set; }
        }

        [Serializable]
        public class Tax
        {
            [XmlAttribute]
            public string Code { get; set; }
            [XmlAttribute]
            public string Percentage { get; set; }
            [XmlAttribute]
            public string Amount { get; set; }

            [XmlElement]
            public Description TaxDescription { get; set; }
        }

        /// <summary>
        /// Inside BookingsDTO the simple name TimeSpan resolves to this nested class rather than
        /// System.TimeSpan. Code in these classes that needs the framework type must write
        /// System.TimeSpan. Start and End stay unparsed strings.
        /// </summary>
        [XmlRoot, Serializable] public class TimeSpan
        {
            [XmlAttribute] public string Start { get; set; }
            [XmlAttribute] public string End { get; set; }
        }

        /// <summary>
        /// Used both for ResGlobalInfo.Profiles and for ResGuest.Profiles, each serialized as a
        /// Profiles wrapper of ProfileInfo elements.
        /// </summary>
        [XmlRoot, Serializable] public class ProfileInfo
        {
            [XmlElement]
            public UniqueID UniqueID { get; set; }

            [XmlElement]
            public Profile Profile { get; set; }
        }

        [XmlRoot, Serializable]
        public class Profile
        {
            [XmlAttribute]
            public string ProfileType { get; set; }

            [XmlElement]
            public Customer Customer { get; set; }
        }

        /// <summary>
        /// Each contact detail is a single object or string, so the class holds one Document,
        /// PersonName, Telephone, Address, Email and loyalty entry per customer.
        /// </summary>
        [XmlRoot, Serializable]
        public class Customer
        {
            [XmlElement] public Document Document { get; set; }
            [XmlElement] public PersonName PersonName { get; set; }
            [XmlElement] public Telephone Telephone { get; set; }
            [XmlElement] public Address Address { get; set; }
            [XmlElement] public string Email { get; set; }
            [XmlElement] public CustLoyalty CustLoyalty { get; set; }
        }

        [XmlRoot, Serializable]
        public class Document
        {
            [XmlAttribute] public string DocID { get; set; }
            [XmlAttribute] public string DocType { get; set; }
            [XmlAttribute] public string Gender { get; set; }
            [XmlAttribute] public string BirthDate { get; set; }
            [XmlAttribute] public string BirthCountry { get; set; }
            [XmlAttribute] public string BirthPlace { get; set; }
            [XmlAttribute] public string DocHolderNationality { get; set; }
            [XmlAttribute] public string DocIssueAuthority { get; set; }
            [XmlAttribute] public string DocIssueCountry { get; set; }
            [XmlAttribute] public string DocIssueLocation { get; set; }
            [XmlAttribute] public string DocIssueStateProvince { get; set; }
            [XmlAttribute] public string EffectiveDate { get; set; }
            [XmlAttribute] public string ExpireDate { get; set; }

            [XmlElement] public string DocumentHolderName { get; set; }
        }

        [XmlRoot, Serializable]
        public class PersonName
        {
            [XmlElement] public string NamePrefix { get; set; }
            [XmlElement] public string GivenName { get; set; }
            [XmlElement] public string MiddleName { get; set; }
            [XmlElement] public string Surname { get; set; }
        }

        [XmlRoot, Serializable]
        public class Telephone
        {
            [XmlAttribute] public string PhoneNumber { get; set; }
            [XmlAttribute] public string PhoneUseType { get; set; }
            [XmlAttribute] public string PhoneTechType { get; set; }
        }

        [XmlRoot, Serializable]
        public class Address
        {
            [XmlElement] public string CompanyName { get; set; }
            [XmlElement] public string AddressLine { get; set; }
            [XmlElement] public string CityName { get; set; }
            [XmlElement] public string PostalCode { get; set; }
            [XmlElement] public string StateProv { get; set; }
            [XmlElement] public string CountryName { get; set; }
        }

        [XmlRoot, Serializable]
        public class CustLoyalty
        {
            [XmlAttribute] public string MembershipID { get; set; }
            [XmlAttribute] public string ProgramID { get; set; }
            [XmlAttribute] public string ExpiryDate { get; set; }
        }

        [XmlRoot, Serializable]
        public class Membership
        {
            [XmlAttribute] public string ProgramCode { get; set; }
            [XmlAttribute] public string AccountID { get; set; }
        }

        /// <summary>
        /// Fee reuses Taxes and Description. TaxInclusive and Amount are strings, so any boolean or
        /// numeric meaning is left to the code that reads them.
        /// </summary>
        [XmlRoot, Serializable]
        public class Fee
        {
            [XmlAttribute] public string TaxInclusive { get; set; }
            [XmlAttribute] public string Type { get; set; }
            [XmlAttribute] public string Code { get; set; }
            [XmlAttribute] public string Amount { get; set; }
            [XmlElement] public Taxes Taxes { get; set; }
            [XmlElement] public Description Description { get; set; }
        }

        [XmlRoot, Serializable]
        public class DepositPayments
        {
            [XmlElement]
            public GuaranteePayment GuaranteePayment { get; set; }
        }

        [XmlRoot, Serializable]
        public class GuaranteePayment
        {
            [XmlElement]
            public AmountPercent AmountPercent { get; set; }

            [XmlElement]
            public Description Description { get; set; }
        }

        [XmlRoot, Serializable]
        public class AmountPercent
        {
            [XmlAttribute]
            public string Amount { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlAttribute]
            public string Percent { get; set; }

            [XmlAttribute]
            public string TaxInclusive { get; set; }
        }

        /// <summary>
        /// GuaranteesAccepted and Comments use the wrapper-plus-item form. GuaranteeDescription is
        /// a single element holding a Text child.
        /// </summary>
        [XmlRoot, Serializable]
        public class Guarantee
        {
            [XmlArray, XmlArrayItem(typeof(GuaranteeAccepted))]
            public List<GuaranteeAccepted> GuaranteesAccepted { get; set; }

            [XmlArray, XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

            [XmlElement]
            public GuaranteeDescription GuaranteeDescription { get; set; }
        }

        [XmlRoot, Serializable]
        public class GuaranteeAccepted
        {
            [XmlElement] public PaymentCard PaymentCard { get; set; }
        }

        /// <summary>
        /// All card fields, including CardNumber and the separate MaskedCardNumber, are copied as
        /// raw strings from the XML.
        /// </summary>
        [XmlRoot, Serializable]
        public class PaymentCard
        {
            [XmlAttribute] public string CardCode { get; set; }
            [XmlAttribute] public string CardType { get; set; }
            [XmlAttribute] public string CardNumber { get; set; }
            [XmlAttribute] public string ExpireDate { get; set; }
            [XmlAttribute] public string MaskedCardNumber { get; set; }
            [XmlAttribute] public string SeriesCode { get; set; }
            [XmlElement] public string CardHolderName { get; set; }
            [XmlElement] public ThreeDomainSecurity ThreeDomainSecurity { get; set; }
        }

        [XmlRoot, Serializable]
        public class ThreeDomainSecurity
        {
            [XmlElement] public Results Results { get; set; }
        }

        [XmlRoot, Serializable]
        public class Results
        {
            [XmlAttribute] public string ThreeDSVersion { get; set; }
            [XmlAttribute] public string ECI { get; set; }
            [XmlAttribute] public string CAVV { get; set; }
            [XmlAttribute] public string PAResStatus { get; set; }
            [XmlAttribute] public string SignatureVerification { get; set; }
            [XmlAttribute] public string XID { get; set; }
            [XmlAttribute] public string Enrolled { get; set; }
            [XmlAttribute] public string DSTransactionID { get; set; }
        }

        [XmlRoot, Serializable]
        public class Comment
        {
            [XmlAttribute] public string Name { get; set; }
            [XmlElement] public string Text { get; set; }
        }

        [XmlRoot, Serializable]
        public class GuaranteeDescription
        {
            [XmlElement] public string Text { get; set; }
        }

        /// <summary>
        /// The ServiceRPHs and ResGuestRPHs lists only hold RPH strings. Nothing in these classes
        /// links them to Service.ServiceRPH or ResGuest.ResGuestRPH, so any matching is done by the
        /// code that consumes a reservation.
        /// </summary>
        [XmlRoot, Serializable]
        public class RoomStay
        {
            [XmlAttribute]
            public string MarketCode { get; set; }

            [XmlAttribute]
            public string PromotionCode { get; set; }

            [XmlAttribute]
            public string SourceOfBusiness { get; set; }

            [XmlArray, XmlArrayItem(typeof(RoomType))]
            public List<RoomType> RoomTypes { get; set; }

            [XmlArray, XmlArrayItem(typeof(RatePlan))]
            public List<RatePlan> RatePlans { get; set; }

            [XmlArray, XmlArrayItem(typeof(RoomRate))]
            public List<RoomRate> RoomRates { get; set; }

            [XmlArray, XmlArrayItem(typeof(GuestCount))]
            public List<GuestCount> GuestCounts { get; set; }

            [XmlElement]
            public TimeSpan TimeSpan { get; set; }

            [XmlElement]
            public Total Total { get; set; }

            [XmlElement]
            public BasicPropertyInfo BasicPropertyInfo { get; set; }

            [XmlArray, XmlArrayItem(typeof(ServiceRPH))]
            public List<ServiceRPH> ServiceRPHs { get; set; }

            [XmlArray, XmlArrayItem(typeof(ResGuestRPH))]
            public List<ResGuestRPH> ResGuestRPHs { get; set; }

            [XmlArray, XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }
        }

        [XmlRoot, Serializable]
        public class RoomType
        {
            /// <summary>
            /// C# forbids a member named like its enclosing class, so the property is named
            /// RoomTypeData. The attribute name restores RoomType in the XML.
            /// </summary>
            [XmlAttribute("RoomType")]
            public string RoomTypeData { get; set; }

            [XmlAttribute]
            public string RoomTypeCode { get; set; }

            [XmlAttribute]
            public string NonSmoking { get; set; }

            [XmlAttribute]
            public string Configuration { get; set; }

            [XmlElement]
            public Description RoomDescription { get; set; }

            [XmlArray, XmlArrayItem(typeof(AdditionalDetail))]
            public List<AdditionalDetail> AdditionalDetails { get; set; }
        }

        /// <summary>
        /// Reused under several element names (TaxDescription, RoomDescription,
        /// RatePlanDescription, DetailDescription, RateDescription, Description), each taken from
        /// the property that holds it. Here Text is a child element rather than element content.
        /// </summary>
        [Serializable]
        public class Description
        {
            [XmlAttribute]
            public string Name { get; set; }

            [XmlElement]
            public string Text { get; set; }
        }

        [Serializable]
        public class AdditionalDetail
        {
            [XmlAttribute]
            public string Type { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlElement]
            public Description DetailDescription { get; set; }
        }

        [XmlRoot, Serializable]
        public class BasicPropertyInfo
        {
            [XmlAttribute] public string HotelCode { get; set; }
        }

        [XmlRoot, Serializable]
        public class ResGuestRPH
        {
            [XmlAttribute] public string RPH { get; set; }
        }

        [XmlRoot, Serializable]
        public class RatePlan
        {
            [XmlAttribute]
            public string RatePlanCode { get; set; }

            [XmlAttribute]
            public string RatePlanName { get; set; }

            [XmlAttribute]
            public string EffectiveDate { get; set; }

            [XmlAttribute]
            public string ExpireDate { get; set; }

            [XmlElement]
            public Description RatePlanDescription { get; set; }

            [XmlArray, XmlArrayItem(typeof(AdditionalDetail))]
            public List<AdditionalDetail> AdditionalDetails { get; set; }
        }

        [XmlRoot, Serializable]
        public class RoomRate
        {
            [XmlAttribute]
            public string RoomTypeCode { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }

            [XmlAttribute]
            public string NumberOfUnits { get; set; }

            [XmlArray, XmlArrayItem(typeof(Rate))]
            public List<Rate> Rates { get; set; }

            [XmlArray, XmlArrayItem(typeof(ServiceRPH))]
            public List<ServiceRPH> ServiceRPHs { get; set; }
        }

        [XmlRoot, Serializable]
        public class Rate
        {
            [XmlAttribute]
            public string RateTimeUnit { get; set; }

            [XmlAttribute]
            public string EffectiveDate { get; set; }

            [XmlAttribute]
            public string ExpireDate { get; set; }

            [XmlAttribute]
            public string UnitMultiplier { get; set; }

            /// <summary>
            /// Both properties use Total, so Base and Total serialize with identical attributes
            /// under different element names.
            /// </summary>
            [XmlElement]
            public Total Base { get; set; }

            [XmlElement]
            public Total Total { get; set; }

            [XmlArray, XmlArrayItem(typeof(ServiceRPH))]
            public List<ServiceRPH> ServiceRPHs { get; set; }
        }

        [XmlRoot, Serializable]
        public class ServiceRPH
        {
            [XmlAttribute] public string RPH { get; set; }
        }

        [XmlRoot, Serializable]
        public class GuestCount
        {
            [XmlAttribute] public string AgeQualifyingCode { get; set; }
            [XmlAttribute] public string Count { get; set; }
        }

        [XmlRoot, Serializable]
        public class ResGuest
        {
            /// <summary>
            /// Attribute holding this guest's reference string. It is distinct from the ResGuestRPH
            /// class used in RoomStay.ResGuestRPHs, which only carries the RPH attribute.
            /// </summary>
            [XmlAttribute]
            public string ResGuestRPH { get; set; }

            [XmlAttribute]
            public string ArrivalTime { get; set; }

            [XmlAttribute]
            public string Age { get; set; }

            [XmlAttribute]
            public string PrimaryIndicator { get; set; }

            [XmlArray, XmlArrayItem(typeof(ProfileInfo))]
            public List<ProfileInfo> Profiles { get; set; }

            [XmlArray, XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }
        }

        /// <summary>
        /// ServiceRPH here is this service's own reference attribute, while the ServiceRPH class in
        /// room stays and rates carries references to such values. Quantity and Inclusive are kept
        /// as text.
        /// </summary>
        [XmlRoot, Serializable]
        public class Service
        {
            [XmlAttribute] public string ID { get; set; }
            [XmlAttribute] public string ID_Context { get; set; }
            [XmlAttribute] public string ServiceRPH { get; set; }
            [XmlAttribute] public string ServiceInventoryCode { get; set; }
            [XmlAttribute] public string ServicePricingType { get; set; }
            [XmlAttribute] public string Inclusive { get; set; }
            [XmlAttribute] public string Type { get; set; }
            [XmlAttribute] public string Quantity { get; set; }
            [XmlElement] public Price Price { get; set; }
            [XmlElement] public ServiceDetails ServiceDetails { get; set; }
        }

        [XmlRoot, Serializable]
        public class Price
        {
            /// <summary>
            /// Groups a description with the Base and Total amounts, both typed as the shared Total
            /// class.
            /// </summary>
            [XmlElement] public Description RateDescription { get; set; }
            [XmlElement] public Total Base { get; set; }
            [XmlElement] public Total Total { get; set; }
        }

        [XmlRoot, Serializable]
        public class ServiceDetails
        {
            /// <summary>
            /// Refers to the nested TimeSpan class with Start and End strings, not to
            /// System.TimeSpan.
            /// </summary>
            [XmlElement] public TimeSpan TimeSpan { get; set; }
        }
    }

    #endregion
}
