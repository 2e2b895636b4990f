/*
 * Defines the XML shapes used with XmlSerializer to request reservations, read the reservation
 * tree that comes back, and build a commit message carrying reservation numbers and a status. The
 * request types, CommitRequest and ReservationsRequest, have constructors that stamp the current
 * local time and a property id before serialization. ReservationsResponse and the Reservation tree
 * below it have no constructors of their own, so XmlSerializer fills them property by property.
 * Each nested type names its XML attributes and elements explicitly, so property names and
 * attribute strings decide the XML that is read or written.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Dirs21;

/// <summary>
/// Apart from an empty constructor, this type has no members and holds no state; it only scopes the
/// nested types, so callers refer to them as BookingsDTO.Reservation, BookingsDTO.CommitRequest and
/// so on.
/// </summary>
public class BookingsDTO
{
    public BookingsDTO()
    {
    }
 
    /// <summary>
    /// XmlRoot with no name uses the class name as the root element. Both constructors create
    /// Reservations, so a constructed instance never has it null.
    /// </summary>
    [XmlRoot]
    [Serializable]
    public class CommitRequest
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to deserialize. Used directly, it
        /// leaves DateTime null, so the attribute is left out of the output, and PropertyId at 0,
        /// which is still written because value types are not omitted.
        /// </summary>
        public CommitRequest()
        {
            Reservations = new Reservations();
        }
 
        public CommitRequest(long hotelId)
        {
            // The local time is cut to whole seconds with no offset or fraction, giving a
            // 19-character value; the literal T sits between the date and the time parts.
            DateTime = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            PropertyId = hotelId;
            Reservations = new Reservations();
        }
 
        /// <summary>
        /// A string rather than a DateTime, so the exact text built in the constructor is written
        /// as-is instead of XmlSerializer's own date format with fraction and offset.
        /// </summary>
        [XmlAttribute] public string DateTime { get; set; }
 
        /// <summary>
        /// The XML attribute is named Property_id. Renaming the C# property is harmless, but
        /// changing the string changes the XML.
        /// </summary>
        [XmlAttribute("Property_id")] public long PropertyId { get; set; }
 
        [XmlElement] public Reservations Reservations { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Reservations
    {
        /// <summary>
        /// Creating Numbers here means a CommitRequest built by either constructor always has
        /// Reservations.Numbers ready to fill. Status stays null and is omitted from the output
        /// until it is set.
        /// </summary>
        public Reservations()
        {
            Numbers = new Numbers();
        }

        [XmlElement] public Numbers Numbers { get; set; }
 
        [XmlElement] public string Status { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Numbers
    {
        /// <summary>
        /// This holds a single Value element, and a null value is omitted. It differs from
        /// Reservation.Number, which is a list of Type/Value attribute pairs.
        /// </summary>
        [XmlElement] public string Value { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class ReservationsRequest
    {
        public ReservationsRequest()
        {
        }
        
        /// <summary>
        /// Only this constructor sets Type to ReservationPull. Limit stays null, so it is left out
        /// unless the caller sets it. The parameterless constructor leaves Type null as well.
        /// </summary>
        public ReservationsRequest(long hotelId)
        {
            DateTime = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            PropertyId = hotelId;
            Type = "ReservationPull";
        }
 
        [XmlAttribute] public string DateTime { get; set; }
        [XmlAttribute("Property_id")] public long PropertyId { get; set; }
        [XmlElement] public string Limit { get; set; }
        [XmlElement] public string Type { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class ReservationsResponse
    {
        /// <summary>
        /// XmlArray with XmlArrayItem maps to a Reservations wrapper element holding Reservation
        /// children, and child elements with other names are skipped.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(Reservation))]
        public List<Reservation> Reservations { get; set; }
    }
 
    /// <summary>
    /// Created and Modified are DateTime attributes, so when present they must parse as xs:dateTime
    /// or deserialization fails. When absent they keep DateTime's default value.
    /// </summary>
    [XmlRoot]
    [Serializable]
    public class Reservation
    {
        [XmlElement] public Arrival Arrival { get; set; }
        [XmlAttribute] public DateTime Created { get; set; }
        [XmlAttribute] public string Guid { get; set; }
        [XmlAttribute] public DateTime Modified { get; set; }
        [XmlAttribute] public string Status { get; set; }
        [XmlElement] public Channel Channel { get; set; }
        [XmlElement] public Cancellation Cancellation { get; set; }
        [XmlArray] [XmlArrayItem(typeof(Comment))]  public List<Comment> Comments { get; set; }
        [XmlElement] public CreditCard CreditCard { get; set; }
        /// <summary>
        /// Without a name argument, the element name is taken from the property as spelled, so this
        /// reads and writes an element named Depature. Renaming the property changes which element
        /// matches.
        /// </summary>
        [XmlElement] public Departure Depature { get; set; }
        [XmlArray] [XmlArrayItem(typeof(Message))]  public List<Message> Messages { get; set; }
        /// <summary>
        /// Plain XmlElement on a list makes it flat: each Number element sits directly inside
        /// Reservation with no wrapper, unlike Comments, Messages, ProfileInfos, Rooms and AddOns,
        /// which each have a wrapper.
        /// </summary>
        [XmlElement] public List<Number> Number { get; set; }
        [XmlElement] public Payment Payment { get; set; }
        [XmlArray] [XmlArrayItem(typeof(ProfileInfo))] public List<ProfileInfo> ProfileInfos { get; set; }
        [XmlElement] public Property Property { get; set; }
        [XmlElement] public Referrer Referrer { get; set; }
        [XmlArray] [XmlArrayItem(typeof(Room))] public List<Room> Rooms { get; set; }
        [XmlArray] [XmlArrayItem(typeof(AddOn))] public List<AddOn> AddOns { get; set; }
        [XmlElement] public Urls Urls { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Arrival
    {
        [XmlAttribute] public DateTime Date { get; set; }
        [XmlElement] public string Time { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Channel
    {
        [XmlAttribute("_id")] public long Id { get; set; }

        [XmlAttribute] public string Code { get; set; }

        [XmlAttribute] public string Type { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Cancellation
    {
        [XmlAttribute("_id")] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlArray] [XmlArrayItem(typeof(Fee))] public List<Fee> Fees { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Fee
    {
        [XmlAttribute] public string Amount { get; set; }
        [XmlAttribute] public string Deadline { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Comment
    {
        /// <summary>
        /// XmlText maps the Comment element's text content, so each item is just text, with no
        /// attributes or children.
        /// </summary>
        [XmlText] public string CommentText { get; set; }
    }
 
    /// <summary>
    /// Original reads its fields as child elements, while Substitude reads its fields as attributes
    /// on one element.
    /// </summary>
    [XmlRoot]
    [Serializable]
    public class CreditCard
    {
        [XmlElement] public Original Original { get; set; }
 
        [XmlElement] public Substitude Substitude { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Original
    {
        [XmlElement] public string Expiry { get; set; }

        [XmlElement] public string Holder { get; set; }

        [XmlElement] public string Number { get; set; }

        [XmlElement] public string Type { get; set; }
        [XmlElement] public string CVC { get; set; }
        [XmlElement] public string IsVirtuallCC { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Substitude
    {
        [XmlAttribute] public string Key { get; set; }
        [XmlAttribute] public string Holder { get; set; }
        [XmlAttribute] public string Url { get; set; }
        [XmlAttribute] public string Type { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Departure
    {
        [XmlAttribute] public DateTime Date { get; set; }
        [XmlElement] public string Time { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Message
    {
        [XmlAttribute] public DateTime DateTime { get; set; }
        [XmlAttribute] public string Notes { get; set; }
        [XmlAttribute] public string Recipient { get; set; }
        [XmlAttribute] public string Status { get; set; }
        [XmlAttribute] public string Type { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Number
    {
        [XmlAttribute] public string Type { get; set; }
        [XmlAttribute] public string Value { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Payment
    {
        [XmlElement] public PrePayment PrePayment { get; set; }
        [XmlElement] public PaymentProcesses PaymentProcesses { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class PaymentProcesses
    {
        [XmlElement] public PaymentTransactions PaymentTransactions { get; set; }
    }

    [XmlRoot]
    [Serializable]
    public class PaymentTransactions
    {
        [XmlElement] public string ID { get; set; }
        [XmlElement] public string Token { get; set; }
    }

    [XmlRoot]
    [Serializable]
    public class PrePayment
    {
        /// <summary>
        /// Amount is a double read by XmlSerializer with invariant formatting, so it uses a dot as
        /// the decimal separator regardless of the local culture.
        /// </summary>
        [XmlAttribute] public double Amount { get; set; }
        [XmlAttribute] public string Method { get; set; }
        [XmlAttribute] public string Reference { get; set; }
        [XmlAttribute] public string CCType { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class ProfileInfo
    {
        [XmlAttribute] public string Type { get; set; }
        [XmlAttribute] public string RoomGUID { get; set; }
        /// <summary>
        /// This is a flat list, so one ProfileInfo can carry several Address elements side by side,
        /// each with its own Type attribute.
        /// </summary>
        [XmlElement] public List<Address> Address { get; set; }
        [XmlElement] public Country Country { get; set; }
        [XmlElement] public Affiliates Affiliates { get; set; }
        [XmlElement] public Communication Communication { get; set; }
        [XmlElement] public Company Company { get; set; }
        [XmlAttribute] public string IATA { get; set; }
        [XmlElement] public Personal Personal { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Address
    {
        [XmlElement] public string AddressLine1 { get; set; }
        [XmlElement] public string AddressLine2 { get; set; }
        [XmlElement] public string AddressLine3 { get; set; }
        [XmlElement] public string City { get; set; }
        [XmlElement] public Country Country { get; set; }
        [XmlElement] public string PostalCode { get; set; }
        [XmlElement] public string Region { get; set; }
        [XmlElement] public string State { get; set; }
        [XmlAttribute] public string Type { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Country
    {
        [XmlAttribute] public string ISOCode { get; set; }
        /// <summary>
        /// ISOCode comes from an attribute, and XmlText takes the element's text content, so both
        /// parts of one Country element are kept.
        /// </summary>
        [XmlText] public string XmlText { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Affiliates
    {
        [XmlElement] public Program Program { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Program
    {
        /// <summary>
        /// Unlike most _id fields here, which are attributes, this _id is a child element whose
        /// text must parse as a long.
        /// </summary>
        [XmlElement("_id")] public long Id { get; set; }
        [XmlElement] public string Amount { get; set; }
        [XmlElement] public string Code { get; set; }
        [XmlElement] public string Name { get; set; }
        [XmlElement] public string Number { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Communication
    {
        [XmlElement] public string Email { get; set; }
        [XmlElement] public string Fax { get; set; }
        [XmlElement] public string Mobile { get; set; }
        [XmlElement] public string Phone { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Company
    {
        [XmlAttribute] public string Name { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Personal
    {
        [XmlElement] public string Gender { get; set; }
        [XmlElement] public string Givenname { get; set; }
        [XmlElement] public Language Language { get; set; }
        [XmlElement] public string Lastname { get; set; }
        [XmlElement] public string Middlename { get; set; }
        [XmlElement] public string Salutation { get; set; }
        [XmlElement] public string Title { get; set; }
        [XmlElement] public string Birthday { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Language
    {
        [XmlAttribute] public string ISOCode { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Property
    {
        [XmlAttribute("_id")] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Referrer
    {
        [XmlElement] public string Code { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Room
    {
        [XmlAttribute("_id")] public string Id { get; set; }
        [XmlAttribute] public string RoomGUID { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlArray] [XmlArrayItem(typeof(AddOn))] public List<AddOn> AddOns { get; set; }
        [XmlElement] public Occupancy Occupancy { get; set; }
        [XmlElement] public Rate Rate { get; set; }
        [XmlElement] public List<RoomRequest> RoomRequests { get; set; }
    }
 
    /// <summary>
    /// The same AddOn shape is used both in Reservation.AddOns and in Room.AddOns, so a change here
    /// affects both levels.
    /// </summary>
    [XmlRoot]
    [Serializable]
    public class AddOn
    {
        [XmlAttribute("_id")] public long Id { get; set; }
        [XmlAttribute] public double Code { get; set; }
        [XmlAttribute] public int Count { get; set; }
        [XmlAttribute] public DateTime Date { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Reference { get; set; }
        [XmlAttribute] public string Time { get; set; }
        [XmlAttribute] public double TotalAmount { get; set; }
        [XmlAttribute] public double VAT { get; set; }
        /// <summary>
        /// Because it starts as an empty string rather than null, an unset value is still written
        /// as an empty attribute, and an input without the attribute leaves it as an empty string.
        /// </summary>
        [XmlAttribute] public string PricingCategory { get; set; } = "";
    }
 
    [XmlRoot]
    [Serializable]
    public class Occupancy
    {
        /// <summary>
        /// Both lists are flat, so each guest is its own Adult or Child element directly inside
        /// Occupancy. A Child without an Age attribute gets 0.
        /// </summary>
        [XmlElement] public List<Adult> Adult { get; set; }
        [XmlElement] public List<Child> Child { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Adult
    {
        [XmlAttribute] public DateTime DateOfBirth { get; set; }
        [XmlElement] public string Givenname { get; set; }
        [XmlElement] public string Lastname { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Child
    {
        [XmlAttribute] public int Age { get; set; }
        [XmlAttribute] public DateTime DateOfBirth { get; set; }
        [XmlElement] public string Givenname { get; set; }
        [XmlElement] public string Lastname { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Rate
    {
        [XmlAttribute("_id")] public long Id { get; set; }
        [XmlAttribute] public string Board { get; set; }
        [XmlAttribute] public string Currency { get; set; }
        [XmlAttribute] public bool IsPackage { get; set; }
        [XmlAttribute] public double TotalAmount { get; set; }
        /// <summary>
        /// PerDay is a flat list with one element per stay date. TotalAmount above is read as sent
        /// and is not derived from these entries here.
        /// </summary>
        [XmlElement] public List<PerDay> PerDay { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class PerDay
    {
        [XmlAttribute("_id")] public long Id { get; set; }
        [XmlAttribute] public double Amount { get; set; }
        [XmlAttribute] public DateTime Date { get; set; }
        [XmlAttribute] public bool IsPackage { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class RoomRequest
    {
        /// <summary>
        /// This _id is a child element, not an attribute, and is kept as a string.
        /// </summary>
        [XmlElement("_id")] public string Id { get; set; }
        [XmlElement] public string Name { get; set; }
        [XmlElement] public string Remarks { get; set; }
    }
 
    [XmlRoot]
    [Serializable]
    public class Urls
    {
        [XmlElement] public string Display { get; set; }
        [XmlElement] public string Modification { get; set; }
        [XmlElement] public string RawData { get; set; }
    }
}
