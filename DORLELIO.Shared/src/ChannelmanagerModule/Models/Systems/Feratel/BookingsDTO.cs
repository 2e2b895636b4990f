/*
 * Models both sides of a reservation read exchange for XmlSerializer. OTA_ReadRQ and its POS,
 * Source, HotelReadRequest and SelectionCriteria are built and sent, while OTA_HotelResRS and the
 * classes under it receive the reply. The request constructors chain values downward: the username
 * goes into Source and the hotel id into each HotelReadRequest. Every HotelReadRequest gets a
 * selection window computed from the local clock when it is created. The response classes have no
 * constructors or logic and only map elements and attributes to strings, booleans, lists and
 * nested objects, so each XML name is taken from a property or class name exactly as spelled.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Feratel;

public class BookingsDTO
{
    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQ
    {
        /// <summary>
        /// XmlSerializer needs this parameterless form. Attributes stay null and are left out when
        /// serializing, while POS and an empty ReadRequests list are created.
        /// </summary>
        public OTA_ReadRQ()
        {
            POS = new POS();
            ReadRequests = new List<HotelReadRequest>();
        }

        public OTA_ReadRQ(string environment, string feratelUsername)
        {
            // Uses the round-trip "o" format of a UTC time, which ends in Z.
            TimeStamp = DateTime.UtcNow.ToString("o");
            // Any environment other than "TEST" in any letter case maps to Production, and a null
            // environment throws at ToUpper.
            Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
            // The version is fixed at "2.0", unlike the "1.0" set on the inventory-count request.
            Version = "2.0";
            POS = new POS(feratelUsername);
            // The list starts empty, so each hotel to read needs a HotelReadRequest added.
            // XmlArray wraps the items in a ReadRequests element.
            ReadRequests = new List<HotelReadRequest>();
        }
        [XmlAttribute]
        public string Target { get; set; }
        /// <summary>
        /// Neither constructor sets EchoToken, so it stays null and XmlSerializer omits the
        /// attribute unless a caller assigns it.
        /// </summary>
        [XmlAttribute]
        public string EchoToken { get; set; }
        [XmlAttribute]
        public string TimeStamp { get; set; }
        [XmlAttribute]
        public string Version { get; set; }
        [XmlElement]
        public POS POS { get; set; }
        [XmlArray]
        [XmlArrayItem(typeof(HotelReadRequest))]
        public List<HotelReadRequest> ReadRequests { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class POS
    {
        public POS()
        {
            Source = new Source();
        }

        public POS(string feratelUsername)
        {
            Source = new Source(feratelUsername);
        }
        [XmlElement]
        public Source Source { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Source
    {
        public Source()
        {
        }

        public Source(string feratelUsername)
        {
            AgentDutyCode = feratelUsername;
        }
        [XmlAttribute]
        public string AgentDutyCode { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class HotelReadRequest
    {
        public HotelReadRequest()
        {
            SelectionCriteria = new SelectionCriteria();
        }

        /// <summary>
        /// Both constructors build SelectionCriteria through its parameterless constructor, so the
        /// window is fixed at creation time. Callers can change Start and End afterwards.
        /// </summary>
        public HotelReadRequest(string hotelId)
        {
            HotelCode = hotelId;
            SelectionCriteria = new SelectionCriteria();
        }
        [XmlAttribute]
        public string HotelCode { get; set; }
        [XmlElement]
        public SelectionCriteria SelectionCriteria { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class SelectionCriteria
    {
        /// <summary>
        /// The window runs from local yesterday to local tomorrow by date: created on the 10th, it
        /// sends Start the 9th and End the 11th with DateType LastUpdateDate. It uses DateTime.Now
        /// rather than the UTC used for the root TimeStamp, so the dates follow the server's time
        /// zone.
        /// </summary>
        public SelectionCriteria()
        {
            DateType = "LastUpdateDate";
            Start = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            End = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
        }

        [XmlAttribute]
        public string DateType { get; set; }
        [XmlAttribute]
        public string Start { get; set; }
        [XmlAttribute]
        public string End { get; set; }
    }

    /// <summary>
    /// The reply root has no constructor or initializers, so its members keep their defaults until
    /// XmlSerializer assigns them from the XML.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelResRS
    {
        /// <summary>
        /// Success is a plain string element, and it stays null when the reply has no Success
        /// element.
        /// </summary>
        [XmlElement]
        public string Success { get; set; }
        [XmlArray]
        [XmlArrayItem(typeof(HotelReservation))]
        public List<HotelReservation> HotelReservations { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class HotelReservation
    {
        [XmlAttribute]
        public string ResStatus { get; set; }
        [XmlAttribute]
        public string CreateDateTime { get; set; }
        [XmlAttribute]
        public string LastModifyDateTime { get; set; }
        /// <summary>
        /// Bool attributes accept the XML boolean forms true, false, 1 and 0. Any other text makes
        /// deserialization throw, and a missing attribute leaves false.
        /// </summary>
        [XmlAttribute]
        public bool ForcedSellIndicator { get; set; }
        /// <summary>
        /// XmlArray expects a RoomStays wrapper element holding RoomStay items, and the other
        /// XmlArray lists in the reply follow the same pattern.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(RoomStay))]
        public List<RoomStay> RoomStays { get; set; }
        [XmlArray]
        [XmlArrayItem(typeof(ResGuest))]
        public List<ResGuest> ResGuests { get; set; }
        [XmlElement]
        public ResGlobalInfo ResGlobalInfo { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class RoomStay
    {
        [XmlArray]
        [XmlArrayItem(typeof(RoomType))]
        public List<RoomType> RoomTypes { get; set; }
        [XmlArray]
        [XmlArrayItem(typeof(RatePlan))]
        public List<RatePlan> RatePlans { get; set; }
        [XmlElement]
        public GuestCounts GuestCounts { get; set; }
        /// <summary>
        /// This TimeSpan is the nested class declared in BookingsDTO, not System.TimeSpan. Inside
        /// BookingsDTO the nested name hides the one from using System, so Start and End arrive as
        /// strings.
        /// </summary>
        [XmlElement]
        public TimeSpan TimeSpan { get; set; }
        [XmlElement]
        public DepositPayments DepositPayments { get; set; }
        [XmlElement]
        public BasicPropertyInfo BasicPropertyInfo { get; set; }
        [XmlArray]
        [XmlArrayItem(typeof(Comment))]
        public List<Comment> Comments { get; set; }
        [XmlElement]
        public Total Total { get; set; }
        /// <summary>
        /// Taxes can appear both here and inside Total, each read from its own Taxes wrapper.
        /// Nothing here merges or compares the two.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(Tax))]
        public List<Tax> Taxes { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class RoomType
    {
        [XmlAttribute]
        public string RoomTypeCode { get; set; }
        [XmlAttribute]
        public string RoomID { get; set; }
        [XmlAttribute]
        public string NumberOfUnits { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class RatePlan
    {
        [XmlElement]
        public Commission Commission { get; set; }
        [XmlElement]
        public MealsIncluded MealsIncluded { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Commission
    {
        [XmlAttribute]
        public string Percent { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class MealsIncluded
    {
        [XmlAttribute]
        public string MealPlanCodes { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class GuestCounts
    {
        [XmlAttribute]
        public bool IsPerRoom { get; set; }
        /// <summary>
        /// XmlElement on the list reads repeated GuestCount elements directly under GuestCounts,
        /// with no wrapper, in document order.
        /// </summary>
        [XmlElement]
        public List<GuestCount> GuestCount { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class GuestCount
    {
        [XmlAttribute]
        public string AgeQualifyingCode { get; set; }
        [XmlAttribute]
        public string Count { get; set; }
        [XmlAttribute]
        public string Age { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class TimeSpan
    {
        [XmlAttribute]
        public string Start { get; set; }
        [XmlAttribute]
        public string End { get; set; }

    }

    [Serializable]
    [XmlRoot]
    public class BasicPropertyInfo
    {
        [XmlAttribute]
        public string HotelCode { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Comment
    {
        [XmlElement]
        public string Text { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class DepositPayments
    {
        [XmlElement]
        public GuaranteePayment GuaranteePayment { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class GuaranteePayment
    {
        [XmlElement]
        public AmountPercent AmountPercent { get; set; }
        [XmlAttribute]
        public string PaymentCode { get; set; }
        [XmlElement]
        public Address Address { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class AmountPercent
    {
        [XmlAttribute]
        public string Amount { get; set; }
        [XmlAttribute]
        public string CurrencyCode { get; set; }
    }

    /// <summary>
    /// GuaranteePayment and Customer both use this class, so changing it alters how both are read.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class Address
    {
        /// <summary>
        /// The attribute is matched by the property name exactly as spelled, so renaming this
        /// property changes which XML attribute is read.
        /// </summary>
        [XmlAttribute]
        public string AdresseeName { get; set; }
        /// <summary>
        /// Each repeated AddressLine element becomes one string, kept in document order.
        /// </summary>
        [XmlElement]
        public List<string> AddressLine { get; set; }
        [XmlElement]
        public string CityName { get; set; }
        [XmlElement]
        public string PostalCode { get; set; }
        [XmlElement]
        public CountryName CountryName { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Total
    {
        [XmlAttribute]
        public string CurrencyCode { get; set; }
        [XmlAttribute]
        public string AmountAfterTax { get; set; }
        [XmlAttribute]
        public string AmountBeforeTax { get; set; }
        [XmlArray]
        [XmlArrayItem(typeof(Tax))]
        public List<Tax> Taxes { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Tax
    {
        [XmlAttribute]
        public string Type { get; set; }
        [XmlAttribute]
        public string Code { get; set; }
        /// <summary>
        /// Amounts, counts and percentages throughout the reply are kept as strings, so parsing and
        /// culture handling are left to the caller.
        /// </summary>
        [XmlAttribute]
        public string Amount { get; set; }
        [XmlAttribute]
        public string CurrencyCode { get; set; }
        [XmlElement]
        public TaxDescription TaxDescription { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class TaxDescription
    {
        [XmlElement]
        public Text Text { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Text
    {
        [XmlAttribute]
        public string Language { get; set; }
        /// <summary>
        /// XmlText binds the element's own text content to this property, alongside the Language
        /// attribute.
        /// </summary>
        [XmlText]
        public string XmlText { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class ResGuest
    {
        /// <summary>
        /// Guest data sits several levels down: ResGuest, Profiles, ProfileInfo, Profile, then
        /// Customer. Each level is a single element, and a missing level leaves that property null.
        /// </summary>
        [XmlElement]
        public Profiles Profiles { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Profiles
    {
        [XmlElement]
        public ProfileInfo ProfileInfo { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class ProfileInfo
    {
        [XmlElement]
        public Profile Profile { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Profile
    {
        [XmlElement]
        public Customer Customer { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Customer
    {
        [XmlAttribute]
        public string Language { get; set; }
        [XmlElement]
        public PersonName PersonName { get; set; }
        /// <summary>
        /// Because the list is marked XmlElement, repeated Telephone elements under Customer are
        /// collected without a wrapper.
        /// </summary>
        [XmlElement]
        public List<Telephone> Telephone { get; set; }
        [XmlElement]
        public string Email { get; set; }
        [XmlElement]
        public Address Address { get; set; }
        [XmlElement]
        public string EmployerInfo { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class PersonName
    {
        [XmlElement]
        public string NamePrefix { get; set; }
        [XmlElement]
        public string GivenName { get; set; }
        [XmlElement]
        public string Surname { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class Telephone
    {
        [XmlAttribute]
        public string PhoneTechType { get; set; }
        [XmlAttribute]
        public string PhoneNumber { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class CountryName
    {
        [XmlAttribute]
        public string Code { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class ResGlobalInfo
    {
        [XmlArray]
        [XmlArrayItem(typeof(HotelReservationID))]
        public List<HotelReservationID> HotelReservationIDs { get; set; }
    }

    [Serializable]
    [XmlRoot]
    public class HotelReservationID
    {
        /// <summary>
        /// Attribute names with underscores map one-to-one to these property names.
        /// </summary>
        [XmlAttribute]
        public string ResID_Type { get; set; }
        [XmlAttribute]
        public string ResID_Value { get; set; }
        [XmlAttribute]
        public string ResID_Source { get; set; }
        [XmlAttribute]
        public string ResID_SourceContext { get; set; }
    }
}
