/*
 * Describes the XML shape of a hotel reservation for XmlSerializer. ReservationData is the shared
 * body, holding room stays, services, guests and global info, and every other type here is a small
 * element or attribute class in the tree below it. Two empty subclasses reuse this body under
 * other element names, and the base type registers them with XmlInclude. Constructors create most
 * child objects and lists up front. A new or deserialized object therefore has empty collections
 * instead of nulls, and serializing it writes empty wrapper elements. Amounts, dates and codes
 * stay strings, copied as text without parsing.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Booking
{
    /// <summary>
    /// Has no members of its own and only groups the nested types, which the other files reach as
    /// Bookings.Error, Bookings.ReservationData and so on.
    /// </summary>
    public class Bookings
    {
        /// <summary>
        /// Used in the Errors lists of both response types. XmlSerializer needs a public
        /// parameterless constructor to create instances, and because a three-argument one is also
        /// declared, the empty one has to be written out.
        /// </summary>
        [Serializable, XmlRoot]
        public class Error
        {
            public Error()
            {
                // Empty strings rather than nulls make all three attributes appear, for example
                // Code="", when a default-built error is serialized; a null string attribute would
                // be left out.
                Code = "";
                RecordID = "";
                ShortText = "";
            }

            public Error(string code, string recordId, string shortText)
            {
                Code = code;
                RecordID = recordId;
                ShortText = shortText;
            }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string RecordID { get; set; }

            [XmlAttribute]
            public string ShortText { get; set; }
        }

        /// <summary>
        /// XmlInclude lets the serializer accept instances of the two subclasses wherever
        /// ReservationData is the declared type, writing an xsi:type attribute that names the
        /// actual subclass.
        /// </summary>
        [XmlInclude(typeof(BookingsNewDTO.HotelReservation))]
        [XmlInclude(typeof(BookingsModifiedDTO.HotelResModify))]
        public class ReservationData
        {
            /// <summary>
            /// Because every list and the global info exist from the start, XML that lacks, say,
            /// the Services element still deserializes to an empty list instead of null. The other
            /// side is that serializing a fresh instance writes an empty Services wrapper and an
            /// empty ResGlobalInfo element even if nothing was added.
            /// </summary>
            public ReservationData()
            {
                RoomStays = new List<RoomStay>();
                Services = new List<Service>();
                ResGuests = new List<ResGuest>();
                ResGlobalInfo = new ResGlobalInfo();
            }

            /// <summary>
            /// Each XmlArray list becomes a wrapper element named after the property, with one
            /// child per item named after the item type: RoomStays holds RoomStay elements,
            /// Services holds Service elements.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(RoomStay))]
            public List<RoomStay> RoomStays { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Service))]
            public List<Service> Services { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ResGuest))]
            public List<ResGuest> ResGuests { get; set; }

            [XmlElement]
            public ResGlobalInfo ResGlobalInfo { get; set; }
        }

        [Serializable, XmlRoot]
        public class RoomStay
        {
            /// <summary>
            /// Creates every reference member except IndexNumber and PriceDetails, which stay null
            /// and are omitted until assigned, while Total and BasicPropertyInfo are always
            /// written, even when empty.
            /// </summary>
            public RoomStay()
            {
                RoomTypes = new List<RoomType>();
                // RatenPlan items are written as RatePlan elements, while the wrapper
                // takes the property name RatePlans.
                RatePlans = new List<RatenPlan>();
                RoomRates = new List<RoomRate>();
                GuestCounts = new List<GuestCount>();
                Total = new Total();
                BasicPropertyInfo = new BasicPropertyInfo();
                ResGuestRPHs = new List<ResGuestRPH>();
                Comments = new List<Comment>();
                SpecialRequests = new List<SpecialRequest>();
                ServiceRPHs = new List<ServiceRPH>();
            }

            [XmlAttribute]
            public string IndexNumber { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(RoomType))]
            public List<RoomType> RoomTypes { get; set; }

            [XmlArray]
            [XmlArrayItem("RatePlan", typeof(RatenPlan))]
            public List<RatenPlan> RatePlans { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(RoomRate))]
            public List<RoomRate> RoomRates { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(GuestCount))]
            public List<GuestCount> GuestCounts { get; set; }

            [XmlElement]
            public Total Total { get; set; }

            /// <summary>
            /// Not created by the constructor, so this is the optional part of a room stay: null
            /// means no element at all, and when present it holds two views, each with its own
            /// Total and Taxes.
            /// </summary>
            [XmlElement]
            public PriceDetails? PriceDetails { get; set; }

            [XmlElement]
            public BasicPropertyInfo BasicPropertyInfo { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ResGuestRPH))]
            public List<ResGuestRPH> ResGuestRPHs { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(SpecialRequest))]
            public List<SpecialRequest> SpecialRequests { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ServiceRPH))]
            public List<ServiceRPH> ServiceRPHs { get; set; }
        }

        [Serializable, XmlRoot]
        public class PriceDetails
        {
            [XmlElement]
            public PriceDetailsView GuestView { get; set; }

            [XmlElement]
            public PriceDetailsView HotelView { get; set; }
        }

        [Serializable, XmlRoot]
        public class PriceDetailsView
        {
            /// <summary>
            /// Total also has a Taxes member of its own, so a view can carry taxes both inside its
            /// Total and beside it.
            /// </summary>
            [XmlElement]
            public Total Total { get; set; }

            [XmlElement]
            public Taxes Taxes { get; set; }
        }

        [Serializable, XmlRoot]
        public class RoomType
        {
            public RoomType()
            {
                // Builds the description object but none of its strings; Name, Text, MealPlan and
                // MaxChildren stay null and are left out of the output until set.
                RoomDescription = new RoomDescription();
                AdditionalDetails = new List<AdditionalDetail>();
                Amenities = new List<Amenity>();
            }

            [XmlAttribute]
            public string RoomTypeCode { get; set; }

            [XmlElement]
            public RoomDescription RoomDescription { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(AdditionalDetail))]
            public List<AdditionalDetail> AdditionalDetails { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Amenity))]
            public List<Amenity> Amenities { get; set; }
        }

        [Serializable, XmlRoot]
        public class RoomDescription
        {
            [XmlAttribute]
            public string Name { get; set; }

            [XmlElement]
            public string Text { get; set; }

            [XmlElement]
            public string MealPlan { get; set; }

            /// <summary>
            /// Kept as text, not a number, so a non-numeric value reads back unchanged instead of
            /// failing deserialization.
            /// </summary>
            [XmlElement]
            public string MaxChildren { get; set; }
        }

        [Serializable, XmlRoot]
        public class AdditionalDetail
        {
            public AdditionalDetail()
            {
                DetailDescription = new DetailDescription();
            }

            [XmlElement]
            public DetailDescription DetailDescription { get; set; }
        }

        [Serializable, XmlRoot]
        public class DetailDescription
        {
            [XmlElement]
            public string Text { get; set; }
        }

        [Serializable, XmlRoot]
        public class Amenity
        {
            /// <summary>
            /// XmlText writes the value as the Amenity element's own content, not as a child
            /// element or attribute.
            /// </summary>
            [XmlText]
            public string Text { get; set; }
        }

        [Serializable, XmlRoot]
        public class RatenPlan
        {
            public RatenPlan()
            {
                Commission = new Commission();
            }

            [XmlElement]
            public Commission Commission { get; set; }
        }

        [Serializable, XmlRoot]
        public class Commission
        {
            public Commission()
            {
                CommissionPayableAmount = new CommissionPayableAmount();
            }

            [XmlElement]
            public CommissionPayableAmount CommissionPayableAmount { get; set; }
        }

        [Serializable, XmlRoot]
        public class CommissionPayableAmount
        {
            /// <summary>
            /// Amount, DecimalPlaces and CurrencyCode are raw attribute text here, as in Total,
            /// Taxes, Tax and AmountPercent; any numeric reading happens in other code, and a
            /// missing attribute reads back as null.
            /// </summary>
            [XmlAttribute]
            public string Amount { get; set; }

            [XmlAttribute]
            public string DecimalPlaces { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }
        }

        [Serializable, XmlRoot]
        public class RoomRate
        {
            public RoomRate()
            {
                Rates = new List<Rate>();
            }

            /// <summary>
            /// A string, so the serializer does no date conversion and keeps whatever format the
            /// XML carries.
            /// </summary>
            [XmlAttribute]
            public string EffectiveDate { get; set; }

            [XmlAttribute]
            public string RatePlanCode { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Rate))]
            public List<Rate> Rates { get; set; }
        }

        [Serializable, XmlRoot]
        public class Rate
        {
            public Rate()
            {
                Total = new Total();
            }

            [XmlElement]
            public Total Total { get; set; }
        }

        /// <summary>
        /// Shared by RoomStay, Rate, PriceDetailsView and ResGlobalInfo, so changing its attributes
        /// changes the output in all four places.
        /// </summary>
        [Serializable, XmlRoot]
        public class Total
        {
            [XmlAttribute]
            public string AmountAfterTax { get; set; }

            [XmlAttribute]
            public string AmountBeforeTax { get; set; }

            [XmlAttribute]
            public string DecimalPlaces { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            /// <summary>
            /// Not created by default, so a Total is written with its attributes only until taxes
            /// are assigned.
            /// </summary>
            [XmlElement]
            public Taxes Taxes { get; set; }
        }

        [Serializable, XmlRoot]
        public class Taxes
        {
            [XmlAttribute]
            public string Amount { get; set; }

            [XmlAttribute]
            public string DecimalPlaces { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            /// <summary>
            /// With XmlArray and no XmlArrayItem, the wrapper takes the property name Tax and each
            /// item takes the type name Tax, giving Tax elements nested inside a Tax element. The
            /// list is never created here, so it stays null and is omitted unless set.
            /// </summary>
            [XmlArray]
            public List<Tax> Tax { get; set; }
        }

        [Serializable, XmlRoot]
        public class Tax
        {
            [XmlAttribute]
            public string Amount { get; set; }

            [XmlAttribute]
            public string DecimalPlaces { get; set; }

            [XmlAttribute]
            public string CurrencyCode { get; set; }

            [XmlAttribute]
            public string ChargeFrequency { get; set; }

            [XmlAttribute]
            public string Code { get; set; }

            [XmlAttribute]
            public string Type { get; set; }

            [XmlElement]
            public TaxDescription TaxDescription { get; set; }
        }

        [Serializable, XmlRoot]
        public class TaxDescription
        {
            [XmlElement]
            public string Text { get; set; }
        }

        [Serializable, XmlRoot]
        public class GuestCount
        {
            /// <summary>
            /// Count and Age are ints, so both are always written, as "0" when never set, and
            /// deserialization throws if either attribute holds text that is not an integer.
            /// </summary>
            [XmlAttribute]
            public int Count { get; set; }

            [XmlAttribute]
            public string AgeQualifyingCode { get; set; }

            [XmlAttribute]
            public int Age { get; set; }
        }

        [Serializable, XmlRoot]
        public class BasicPropertyInfo
        {
            [XmlAttribute]
            public string HotelCode { get; set; }
        }

        [Serializable, XmlRoot]
        public class ResGuestRPH
        {
            /// <summary>
            /// Holds only the reference string; these classes do no lookup between it and
            /// ResGuest.ResGuestRPH, so any pairing of the two values is left to the code that
            /// reads them.
            /// </summary>
            [XmlAttribute]
            public string RPH { get; set; }
        }

        [Serializable, XmlRoot]
        public class Comment
        {
            [XmlElement]
            public string Text { get; set; }
        }

        [Serializable, XmlRoot]
        public class SpecialRequest
        {
            [XmlAttribute]
            public string Name { get; set; }

            [XmlElement]
            public string Text { get; set; }
        }

        [Serializable, XmlRoot]
        public class ServiceRPH
        {
            [XmlAttribute]
            public string RPH { get; set; }
        }

        [Serializable, XmlRoot]
        public class Service
        {
            /// <summary>
            /// The details object always exists, so every serialized Service carries a
            /// ServiceDetails element, even when it is empty.
            /// </summary>
            public Service()
            {
                ServiceDetails = new ServiceDetails();
            }

            [XmlAttribute]
            public string ServiceRPH { get; set; }

            [XmlAttribute]
            public string ID { get; set; }

            /// <summary>
            /// The nullable annotation only affects compiler warnings; at runtime this attribute,
            /// like the other null strings, is simply omitted.
            /// </summary>
            [XmlAttribute]
            public string? ServiceInventoryCode { get; set; }

            [XmlAttribute]
            public string ServicePricingType { get; set; }

            [XmlAttribute]
            public string Inclusive { get; set; }

            [XmlElement]
            public ServiceDetails ServiceDetails { get; set; }
        }

        [Serializable, XmlRoot]
        public class ServiceDetails
        {
            /// <summary>
            /// Here TimeSpan resolves to the nested Bookings.TimeSpan class with its Duration
            /// string, not System.TimeSpan, because the nested type is found first inside Bookings.
            /// SpecialRequests is left null, unlike the same list on RoomStay, so it is omitted
            /// when not set.
            /// </summary>
            public ServiceDetails()
            {
                GuestCounts = new List<GuestCount>();
                TimeSpan = new TimeSpan();
                Fees = new List<Fee>();
            }

            [XmlArray]
            [XmlArrayItem(typeof(GuestCount))]
            public List<GuestCount> GuestCounts { get; set; }

            [XmlElement]
            public TimeSpan TimeSpan { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(Fee))]
            public List<Fee> Fees { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(SpecialRequest))]
            public List<SpecialRequest> SpecialRequests { get; set; }
        }

        [Serializable, XmlRoot]
        public class TimeSpan
        {
            [XmlAttribute]
            public string Duration { get; set; }
        }

        [Serializable, XmlRoot]
        public class Fee
        {
            [XmlAttribute]
            public string Amount { get; set; }
        }

        [Serializable, XmlRoot]
        public class ResGuest
        {
            public ResGuest()
            {
                // The same ProfileInfo chain is used by ResGlobalInfo.Profiles; each level's
                // constructor builds the next, down to PersonName.
                Profiles = new List<ProfileInfo>();
            }

            [XmlAttribute]
            public string ResGuestRPH { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ProfileInfo))]
            public List<ProfileInfo> Profiles { get; set; }
        }

        [Serializable, XmlRoot]
        public class ProfileInfo
        {
            public ProfileInfo()
            {
                Profile = new Profile();
            }

            [XmlElement]
            public Profile Profile { get; set; }
        }

        [Serializable, XmlRoot]
        public class Profile
        {
            public Profile()
            {
                Customer = new Customer();
            }

            [XmlElement]
            public Customer Customer { get; set; }
        }

        [Serializable, XmlRoot]
        public class Customer
        {
            /// <summary>
            /// Only PersonName is pre-built; Telephone, Email and Address stay null and are not
            /// written until assigned.
            /// </summary>
            public Customer()
            {
                PersonName = new PersonName();
            }

            [XmlElement]
            public PersonName PersonName { get; set; }

            [XmlElement]
            public Telephone Telephone { get; set; }

            [XmlElement]
            public string Email { get; set; }

            [XmlElement]
            public Address Address { get; set; }
        }

        [Serializable, XmlRoot]
        public class PersonName
        {
            [XmlElement]
            public string GivenName { get; set; }

            [XmlElement]
            public string Surname { get; set; }
        }

        [Serializable, XmlRoot]
        public class ResGlobalInfo
        {
            /// <summary>
            /// DepositPayments is declared nullable but created here, so a new ResGlobalInfo writes
            /// an empty DepositPayments element; set it to null to leave it out.
            /// </summary>
            public ResGlobalInfo()
            {
                Comments = new List<Comment>();
                Guarantee = new Guarantee();
                Total = new Total();
                HotelReservationIDs = new List<HotelReservationID>();
                Profiles = new List<ProfileInfo>();
                GuestCounts = new List<GuestCount>();
                DepositPayments = new DepositPayments();
            }

            [XmlArray]
            [XmlArrayItem(typeof(Comment))]
            public List<Comment> Comments { get; set; }

            [XmlElement]
            public Guarantee Guarantee { get; set; }

            [XmlElement]
            public Total Total { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(HotelReservationID))]
            public List<HotelReservationID> HotelReservationIDs { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ProfileInfo))]
            public List<ProfileInfo> Profiles { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(GuestCount))]
            public List<GuestCount> GuestCounts { get; set; }

            /// <summary>
            /// If the XML lacks this element, the instance made by the constructor remains, so
            /// readers see an empty DepositPayments with a null GuaranteePayment rather than a null
            /// property.
            /// </summary>
            [XmlElement]
            public DepositPayments? DepositPayments { get; set; }
        }

        [Serializable, XmlRoot]
        public class DepositPayments
        {
            [XmlElement]
            public GuaranteePayment GuaranteePayment { get; set; }
        }

        [Serializable, XmlRoot]
        public class GuaranteePayment
        {
            [XmlAttribute]
            public string GuaranteeType { get; set; }

            [XmlElement]
            public AmountPercent AmountPercent { get; set; }

            [XmlElement]
            public Description Description { get; set; }
        }

        [Serializable, XmlRoot]
        public class AmountPercent
        {
            [XmlAttribute]
            public string Amount { get; set; }

            [XmlAttribute]
            public string Currency { get; set; }

            [XmlAttribute]
            public string DecimalPlaces { get; set; }
        }

        [Serializable, XmlRoot]
        public class Description
        {
            [XmlElement]
            public string Text { get; set; }
        }

        [Serializable, XmlRoot]
        public class Guarantee
        {
            public Guarantee()
            {
                // Only the list is created; each GuaranteeAccepted added later builds its own
                // PaymentCard, whose strings stay null until set.
                GuaranteesAccepted = new List<GuaranteeAccepted>();
            }

            [XmlArray]
            [XmlArrayItem(typeof(GuaranteeAccepted))]
            public List<GuaranteeAccepted> GuaranteesAccepted { get; set; }
        }

        [Serializable, XmlRoot]
        public class GuaranteeAccepted
        {
            public GuaranteeAccepted()
            {
                PaymentCard = new PaymentCard();
            }

            [XmlElement]
            public PaymentCard PaymentCard { get; set; }
        }

        [Serializable, XmlRoot]
        public class PaymentCard
        {
            [XmlAttribute]
            public string CardCode { get; set; }

            [XmlAttribute]
            public string CardNumber { get; set; }

            [XmlAttribute]
            public string SeriesCode { get; set; }

            [XmlAttribute]
            public string ExpireDate { get; set; }

            [XmlElement]
            public string CardHolderName { get; set; }
        }

        [Serializable, XmlRoot]
        public class HotelReservationID
        {
            /// <summary>
            /// Needed by XmlSerializer, since the class also declares a three-argument constructor.
            /// That one leaves ResID_Date null, so IDs built with it have no date attribute.
            /// </summary>
            public HotelReservationID()
            {
            }

            public HotelReservationID(string value, string type, string source)
            {
                ResID_Value = value;
                ResID_Type = type;
                ResID_Source = source;
            }

            [XmlAttribute]
            public string ResID_Value { get; set; }

            [XmlAttribute]
            public string ResID_Date { get; set; }

            [XmlAttribute]
            public string ResID_Type { get; set; }

            [XmlAttribute]
            public string ResID_Source { get; set; }
        }

        [Serializable, XmlRoot]
        public class Telephone
        {
            [XmlAttribute]
            public string PhoneNumber { get; set; }
        }

        [Serializable, XmlRoot]
        public class Address
        {
            /// <summary>
            /// Only CountryName is pre-built; the address strings stay null, so an Address with
            /// just a country code is written as a CountryName element alone.
            /// </summary>
            public Address()
            {
                CountryName = new CountryName();
            }

            [XmlElement]
            public string AddressLine { get; set; }

            [XmlElement]
            public string CityName { get; set; }

            [XmlElement]
            public string PostalCode { get; set; }

            [XmlElement]
            public string CompanyName { get; set; }

            [XmlElement]
            public CountryName CountryName { get; set; }
        }

        [Serializable, XmlRoot]
        public class CountryName
        {
            [XmlAttribute]
            public string Code { get; set; }
        }
    }
}
