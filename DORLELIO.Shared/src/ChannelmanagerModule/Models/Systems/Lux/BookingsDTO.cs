/*
 * Holds the XML shapes for reading reservations. OTA_ReadRQ is the outgoing request and
 * OTA_ResRetrieveRS is the response it is parsed into. The request is built top-down from its
 * constructors: agent duty code and requestor id go into POS, Source and RequestorID, and the
 * hotel code goes into a single HotelReadRequest with a preset SelectionCriteria. The response
 * types have no constructors and keep almost every value as a nullable string, including dates,
 * amounts, counts and flags. Any typed use of those values needs parsing by the caller. Guests and
 * room stays are linked only through matching RPH strings.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Lux;

public class BookingsDTO{


    #region Bookings
    /// <summary>
    /// XmlRoot carries an explicit namespace for the root element, so a response whose root lacks
    /// that namespace does not match this type.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ResRetrieveRS{

        /// <summary>
        /// As an element-mapped string, Success is null when the element is absent and an empty
        /// string when it is present but empty, so callers test for null rather than content.
        /// </summary>
        [XmlElement]
        public string? Success {get;set;}

        /// <summary>
        /// Reservations sit inside a ReservationsList wrapper element, with one HotelReservation
        /// element per item.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(HotelReservation))]
        public List<HotelReservation>? ReservationsList {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class HotelReservation
    {
        /// <summary>
        /// All reservation attributes, such as timestamps, status and indicators, are kept as raw
        /// text. Nothing here validates or converts them.
        /// </summary>
        [XmlAttribute]
        public string? RoomStayReservation {get;set;}
        [XmlAttribute]
        public string? CreateDateTime {get;set;}
        [XmlAttribute]
        public string? CreatorID {get;set;}
        [XmlAttribute]
        public string? LastModifyDateTime {get;set;}
        [XmlAttribute]
        public string? LastModifierID {get;set;}
        [XmlAttribute]
        public string? ResStatus {get;set;}
        [XmlAttribute]
        public string? WalkInIndicator {get;set;}
        [XmlAttribute]
        public string? OriginalDeliveryMethodCode {get;set;}
        [XmlAttribute]
        public string? RoomNumberLockedIndicator {get;set;}
        [XmlElement]
        public UniqueID? UniqueID {get;set;}
        [XmlElement]
        public POS? POS {get;set;}
        /// <summary>
        /// RoomStays and ResGuests are separate wrapped lists. A stay points at its guests through
        /// ResGuestRPHs, whose RPH values match ResGuest.ResGuestRPH.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(RoomStay))]
        public List<RoomStay>? RoomStays {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(ResGuest))]
        public List<ResGuest>? ResGuests {get;set;}
        [XmlElement]
        public ResGlobalInfo? ResGlobalInfo {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class UniqueID
    {
        [XmlAttribute]
        public string? ID {get;set;}
        [XmlAttribute]
        public string? Type {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RoomStay
    {
        [XmlAttribute]
        public string? IndexNumber {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(RoomType))]
        public List<RoomType>? RoomTypes {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(RoomRate))]
        public List<RoomRate>? RoomRates {get;set;}
        [XmlElement]
        public GuestCounts? GuestCounts {get;set;}
        /// <summary>
        /// Inside BookingsDTO the name TimeSpan refers to the nested class declared below, not
        /// System.TimeSpan, so this holds Start and End strings.
        /// </summary>
        [XmlElement]
        public TimeSpan? TimeSpan {get;set;}
        [XmlElement]
        public CancelPenalties? CancelPenalties {get;set;}
        /// <summary>
        /// A stay has its own Total, and each RoomRate below can carry another Total. Which one to
        /// use is left to the caller.
        /// </summary>
        [XmlElement]
        public Total? Total {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(ResGuestRPH))]
        public List<ResGuestRPH>? ResGuestRPHs {get;set;}
        [XmlElement]
        public BasicPropertyInfo? BasicPropertyInfo {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RoomType
    {
        [XmlAttribute]
        public string? NumberOfUnits {get;set;}
        [XmlAttribute]
        public string? RoomTypeCode {get;set;}
        [XmlElement]
        public RoomDescription? RoomDescription {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RoomDescription
    {
        [XmlAttribute]
        public string? Name {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RoomRate
    {
        [XmlAttribute]
        public string? RoomTypeCode {get;set;}
        [XmlAttribute]
        public string? NumberOfUnits {get;set;}
        [XmlAttribute]
        public string? RatePlanCode {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(Rate))]
        public List<Rate>? Rates {get;set;}
        [XmlElement]
        public Total? Total {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Rate
    {
        /// <summary>
        /// EffectiveDate is a plain string. If the attribute is missing it stays null even though
        /// the type is not marked nullable.
        /// </summary>
        [XmlAttribute]
        public string EffectiveDate {get;set;}
        [XmlElement]
        public Base? Base {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Base
    {
        /// <summary>
        /// Amounts and DecimalPlaces stay as strings. Turning them into numbers needs parsing, and
        /// that parsing should not depend on the current culture.
        /// </summary>
        [XmlAttribute]
        public string? AmountBeforeTax {get;set;}
        [XmlAttribute]
        public string? AmountAfterTax {get;set;}
        [XmlAttribute]
        public string? DecimalPlaces {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Total
    {
        [XmlAttribute]
        public string AmountAfterTax {get;set;}
        [XmlAttribute]
        public string DecimalPlaces {get;set;}
        [XmlAttribute]
        public string CurrencyCode {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class GuestCounts
    {
        [XmlAttribute]
        public string? IsPerRoom {get;set;}
        /// <summary>
        /// With XmlElement on a list, each GuestCount is read as a repeated sibling element
        /// directly under GuestCounts, with no wrapper.
        /// </summary>
        [XmlElement]
        public List<GuestCount> GuestCount {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class GuestCount
    {
        [XmlAttribute]
        public string? AgeQualifyingCode {get;set;}
        [XmlAttribute]
        public string? Count {get;set;}
    }

    /// <summary>
    /// This class shadows System.TimeSpan for every member of BookingsDTO. Referring to the
    /// framework type from here needs the full name.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class TimeSpan{
        [XmlAttribute]
        public string? Start {get;set;}
        [XmlAttribute]
        public string? End {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class CancelPenalties
    {
        [XmlAttribute]
        public string? CancelPolicyIndicator {get;set;}
        /// <summary>
        /// CancelPenalty elements repeat directly under CancelPenalties, just like GuestCount. If
        /// there are none, the list may stay null instead of empty.
        /// </summary>
        [XmlElement]
        public List<CancelPenalty>? CancelPenalty {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class CancelPenalty
    {
        [XmlAttribute]
        public string? NonRefundable {get;set;}
        [XmlAttribute]
        public string? PolicyCode {get;set;}
        [XmlElement]
        public Deadline? Deadline {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Deadline
    {
        /// <summary>
        /// The attribute name is given explicitly on the mark below. Renaming the property
        /// does not change which attribute is read.
        /// </summary>
        [XmlAttribute("OffsetTimeUnit")]
        public string? OffsetTimeUni {get;set;}
        [XmlAttribute]
        public string? OffsetUnitMultiplier {get;set;}
        [XmlAttribute]
        public string? OffsetDropTime {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class ResGuestRPH
    {
        /// <summary>
        /// RPH is the key that links a stay to a guest. It is compared as text, so "1" and "01" do
        /// not match.
        /// </summary>
        [XmlAttribute]
        public string? RPH {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class BasicPropertyInfo
    {
        [XmlAttribute]
        public string? HotelCode {get;set;}
        [XmlAttribute]
        public string? HotelName {get;set;}
        [XmlAttribute]
        public string? CurrencyCode {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class ResGuest
    {
        [XmlAttribute]
        public string? ResGuestRPH {get;set;}
        /// <summary>
        /// Profiles is not nullable, but it receives no value from any constructor here. Only
        /// deserialization fills it.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(ProfileInfo))]
        public List<ProfileInfo> Profiles {get;set;}
    }

    /// <summary>
    /// ProfileInfo appears both under a guest and under ResGlobalInfo. Either can hold a Profile, a
    /// UniqueID, or both.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class ProfileInfo
    {
        [XmlElement]
        public Profile? Profile {get;set;}
        [XmlElement]
        public UniqueID? UniqueID {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Profile
    {
        [XmlAttribute]
        public string? ProfileType {get;set;}
        [XmlElement]
        public Customer? Customer {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Customer
    {
        [XmlAttribute]
        public string? Gender {get;set;}
        [XmlElement]
        public PersonName? PersonName {get;set;}
        [XmlElement]
        public Telephone? Telephone {get;set;}
        [XmlElement]
        public string? Email {get;set;}
        [XmlElement]
        public Address? Address {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class PersonName
    {
        [XmlElement]
        public string? GivenName {get;set;}
        [XmlElement]
        public string? Surname {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Telephone
    {
        [XmlAttribute]
        public string? PhoneNumber {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Address
    {
        [XmlAttribute]
        public string? FormattedInd {get;set;}
        [XmlElement]
        public string? AddressLine {get;set;}
        [XmlElement]
        public string? CityName {get;set;}
        [XmlElement]
        public string? PostalCode {get;set;}
        [XmlElement]
        public string? CountryName {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class ResGlobalInfo
    {
        /// <summary>
        /// ResGlobalInfo repeats TimeSpan, Total and BasicPropertyInfo at reservation level, next
        /// to the same kinds of values on each RoomStay.
        /// </summary>
        [XmlElement]
        public TimeSpan? TimeSpan {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(Comment))]
        public List<Comment>? Comments {get;set;}
        [XmlElement]
        public Total? Total {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(HotelReservationID))]
        public List<HotelReservationID>? HotelReservationIDs {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(ProfileInfo))]
        public List<ProfileInfo>? Profiles {get;set;}
        [XmlElement]
        public BasicPropertyInfo? BasicPropertyInfo {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Comment
    {
        [XmlElement]
        public string? Text {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class HotelReservationID
    {
        /// <summary>
        /// Property names with underscores match the attribute names exactly, because no name is
        /// given on the XmlAttribute marks.
        /// </summary>
        [XmlAttribute]
        public string? ResID_Type {get;set;}
        [XmlAttribute]
        public string? ResID_Value {get;set;}
        [XmlAttribute]
        public string? ResID_Source {get;set;}
        [XmlAttribute]
        public string? ForGuest {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class OTA_ReadRQ
    {
        /// <summary>
        /// The serializer uses this constructor. POS and ReadRequests stay null here, and null
        /// members are not written.
        /// </summary>
        public OTA_ReadRQ()
        {

        }

        /// <summary>
        /// id becomes the requestor id in POS and hotelId becomes the HotelCode of the single read
        /// request. Swapping the two arguments still compiles.
        /// </summary>
        public OTA_ReadRQ(string agentDutyCode, string id, string hotelId)
        {
            POS = new POS(agentDutyCode, id);
            ReadRequests = new List<HotelReadRequest>(){new HotelReadRequest(hotelId)};
        }

        [XmlElement]
        public POS? POS {get;set;}
        [XmlArray]
        [XmlArrayItem(typeof(HotelReadRequest))]
        public List<HotelReadRequest>? ReadRequests {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class POS
    {
        public POS()
        {

        }

        /// <summary>
        /// POS holds a list of Source, so one request can carry several Source elements. This
        /// constructor always creates exactly one.
        /// </summary>
        public POS(string agentDutyCode, string id)
        {
            Source = new List<Source>(){new Source(agentDutyCode, id)};
        }

        /// <summary>
        /// XmlElement on a list writes each Source as a sibling element directly under POS, with no
        /// Source wrapper.
        /// </summary>
        [XmlElement]
        public List<Source>? Source {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class Source
    {
        public Source()
        {
            
        }

        public Source(string agentDutyCode, string id)
        {
            AgentDutyCode = agentDutyCode;
            RequestorID = new RequestorID(id);
        }

        [XmlAttribute]
        public string? AgentDutyCode {get;set;}
        [XmlElement]
        public RequestorID? RequestorID {get;set;}
        /// <summary>
        /// BookingChannel is only read from responses. The request constructor never sets it, so it
        /// is left out of outgoing XML.
        /// </summary>
        [XmlElement]
        public BookingChannel? BookingChannel {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class BookingChannel
    {
        [XmlAttribute]
        public string? Primary {get;set;}
        [XmlAttribute]
        public string? Type {get;set;}
        [XmlElement]
        public string? CompanyName {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class RequestorID
    {
        public RequestorID()
        {

        }
        
        /// <summary>
        /// Only ID is set. This RequestorID has no Type attribute at all.
        /// </summary>
        public RequestorID(string id)
        {
            ID = id;
        }

        [XmlAttribute]
        public string? ID {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class HotelReadRequest
    {
        public HotelReadRequest()
        {

        }
        /// <summary>
        /// A new SelectionCriteria is created here, and its constructor presets the selection type,
        /// so each built request asks for undelivered reservations.
        /// </summary>
        public HotelReadRequest(string hotelId)
        {
            HotelCode = hotelId;
            SelectionCriteria = new SelectionCriteria();
        }

        [XmlAttribute]
        public string? HotelCode {get;set;}
        [XmlElement]
        public SelectionCriteria? SelectionCriteria {get;set;}
    }

    [Serializable]
    [XmlRoot]
    public class SelectionCriteria
    {
        /// <summary>
        /// The default is set in the constructor the serializer also calls, so an incoming element
        /// without SelectionType keeps "Undelivered" instead of null.
        /// </summary>
        public SelectionCriteria()
        {
            SelectionType = "Undelivered";
        }
        [XmlAttribute]
        public string? SelectionType {get;set;}
    }
    #endregion
}
