/*
 * Defines the XML shapes used to read bookings from a channel manager: an outgoing read request
 * (OTA_ReadRQ) and the reservation response it yields (OTA_ResRetrieveRS), all mapped through
 * XmlSerializer attributes. The credential constructors chain downward: OTA_ReadRQ builds POS, POS
 * builds Source, Source builds RequestorID, and one HotelReadRequest is added, so a single call
 * produces a complete request tree. The user value fills every hotel-code slot and AgentSine,
 * while the password fills both AgentDutyCode and MessagePassword. Response values stay strings
 * throughout, so numbers and dates are parsed, if at all, by callers.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Hotelnetsolutions
{
	/// <summary>
	/// Acts only as a container; its nested types are the serializable classes, and the outer class
	/// carries no data of its own.
	/// </summary>
	public class BookingsDTO
	{
		public BookingsDTO()
		{
		}
		[Serializable]
		[XmlRoot]
		public class OTA_ReadRQ
		{
			/// <summary>
			/// Used by XmlSerializer when reading; it leaves the attributes null, while POS and
			/// ReadRequests are pre-created so the object is not null-filled before any elements
			/// are read.
			/// </summary>
			public OTA_ReadRQ()
			{
				POS = new POS();
				ReadRequests = new List<HotelReadRequest>();
			}
			public OTA_ReadRQ(string id, string name, string user, string password)
			{
				Version = "1.0";
				// Uses local time with no offset or zone designator in the pattern, so the
				// receiver sees the clock of the sending machine.
				TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
				PrimaryLangID = "en";
				POS = new POS(id, name, user, password);
				// Exactly one read request is sent, with the user doubling as the hotel code;
				// Target is never set here, and a null attribute is omitted from the XML.
				ReadRequests = new List<HotelReadRequest>() { new HotelReadRequest(user) };
			}
			[XmlAttribute]
			public string? Version { get; set; }
			[XmlAttribute]
			public string? TimeStamp { get; set; }
			[XmlAttribute]
			public string? Target { get; set; }
			[XmlAttribute]
			public string? PrimaryLangID { get; set; }
			[XmlElement]
			public POS POS { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(HotelReadRequest))]
			public List<HotelReadRequest>? ReadRequests { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class POS
		{
			public POS()
			{
				// Builds the Source chain so a POS read from XML, including the one inside each
				// HotelReservation, starts with a non-null Source and RequestorID.
				Source = new Source();
			}
			public POS(string id, string name, string user, string password)
			{
				Source = new Source(id, name, user, password);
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
				RequestorID = new RequestorID();
			}
			public Source(string id, string name, string user, string password)
			{
				// The same user string becomes both AgentSine and HotelCode, and the password
				// travels twice, here as AgentDutyCode and again as MessagePassword in
				// RequestorID.
				AgentSine = user;
				AgentDutyCode = password;
				HotelCode = user;
				RequestorID = new RequestorID(id, name, password);
			}
			[XmlAttribute]
			public string? AgentSine { get; set; }
			[XmlAttribute]
			public string? AgentDutyCode { get; set; }
			[XmlAttribute]
			public string? HotelCode { get; set; }
			[XmlElement]
			public RequestorID RequestorID { get; set; }
			/// <summary>
			/// Neither constructor assigns this, so on requests it stays null and the element is
			/// left out; it is filled only when a response carries it.
			/// </summary>
			[XmlElement]
			public BookingChannel? BookingChannel { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class RequestorID
		{
			public RequestorID()
			{
			}
			public RequestorID(string id, string name, string password)
			{
				ID = id;
				Name = name;
				MessagePassword = password;
			}
			[XmlAttribute]
			public string? ID { get; set; }
			[XmlAttribute]
			public string? Name { get; set; }
			[XmlAttribute]
			public string? MessagePassword { get; set; }
			/// <summary>
			/// Not set by the constructors, so the attribute is omitted unless assigned afterwards.
			/// </summary>
			[XmlAttribute]
			public string? Type { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class BookingChannel
		{
			public BookingChannel()
			{
			}
			[XmlAttribute]
			public string? Primary { get; set; }
			[XmlAttribute]
			public string? Type { get; set; }
			[XmlElement]
			public CompanyName? CompanyName { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class CompanyName
		{
			public CompanyName()
			{
			}
			[XmlAttribute]
			public string? Code { get; set; }
			/// <summary>
			/// XmlText makes Name the element's inner text, so the result looks like a CompanyName
			/// element with a Code attribute and the name between its tags.
			/// </summary>
			[XmlText]
			public string Name { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class HotelReadRequest
		{
			public HotelReadRequest()
			{
				SelectionCriteria = new SelectionCriteria();
			}
			public HotelReadRequest(string user)
			{
				HotelCode = user;
				SelectionCriteria = new SelectionCriteria();
			}
			[XmlAttribute]
			public string? HotelCode { get; set; }
			[XmlElement]
			public SelectionCriteria? SelectionCriteria { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class SelectionCriteria
		{
			public SelectionCriteria()
			{
				SelectionType = "0";
			}
			[XmlAttribute]
			public string? SelectionType { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class OTA_ResRetrieveRS
		{
			[XmlAttribute]
			public string? Version { get; set; }
			[XmlAttribute]
			public string? TimeStamp { get; set; }
			[XmlAttribute]
			public string? Target { get; set; }
			[XmlAttribute]
			public string? PrimaryLangID { get; set; }
			/// <summary>
			/// As a string element, an empty Success tag reads as an empty string and an absent one
			/// as null, so the two cases can be told apart.
			/// </summary>
			[XmlElement]
			public string? Success { get; set; }
			/// <summary>
			/// XmlArray wraps the items in a ReservationsList element, and each item is an element
			/// named after the HotelReservation type.
			/// </summary>
			[XmlArray]
			[XmlArrayItem(typeof(HotelReservation))]
			public List<HotelReservation>? ReservationsList { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class HotelReservation
		{
			[XmlAttribute]
			public string? CreateDateTime { get; set; }
			[XmlAttribute]
			public string? ResStatus { get; set; }
			/// <summary>
			/// Reuses the request-side POS type, so a reservation's Source can also carry a
			/// BookingChannel with its CompanyName.
			/// </summary>
			[XmlElement]
			public POS? POS { get; set; }
			[XmlElement]
			public UniqueID? UniqueID { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(ResGuest))]
			public List<ResGuest>? ResGuests { get; set; }
			[XmlElement]
			public ResGlobalInfo? ResGlobalInfo { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(RoomStay))]
			public List<RoomStay>? RoomStays { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(Service))]
			public List<Service>? Services { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class UniqueID
		{
			[XmlAttribute]
			public string? ID { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class ResGuest
		{
			[XmlAttribute]
			public string? ResGuestRPH { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(ProfileInfo))]
			public List<ProfileInfo>? Profiles { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class ProfileInfo
		{
			[XmlElement]
			public Profile? Profile { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Profile
		{
			[XmlAttribute]
			public string? ProfileType { get; set; }
			[XmlElement]
			public Customer? Customer { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Customer
		{
			[XmlElement]
			public PersonName? PersonName { get; set; }
			[XmlElement]
			public Telephone? Telephone { get; set; }
			[XmlElement]
			public string? Email { get; set; }
			[XmlElement]
			public string? Department { get; set; }
			[XmlElement]
			public Address? Address { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class PersonName
		{
			[XmlElement]
			public string? NamePrefix { get; set; }
			[XmlElement]
			public string? GivenName { get; set; }
			[XmlElement]
			public string? Surname { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Telephone
		{
			[XmlAttribute]
			public string? PhoneNumber { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Address
		{
			[XmlElement]
			public string? StreetNmbr { get; set; }
			[XmlElement]
			public string? CityName { get; set; }
			[XmlElement]
			public string? PostalCode { get; set; }
			[XmlElement]
			public string? CountryName { get; set; }
			/// <summary>
			/// A plain string element, distinct from the nested CompanyName class, which has a Code
			/// attribute and text content.
			/// </summary>
			[XmlElement]
			public string? CompanyName { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class ResGlobalInfo
		{
			[XmlElement]
			public Total? Total { get; set; }
			/// <summary>
			/// Inside BookingsDTO the name TimeSpan resolves to the nested class below, not
			/// System.TimeSpan, so Start and End remain raw strings.
			/// </summary>
			[XmlElement]
			public TimeSpan? TimeSpan { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(GuaranteePayment))]
			public List<GuaranteePayment>? DepositPayments { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Total
		{
			/// <summary>
			/// The amount is kept as a string; no decimal parsing or culture handling happens
			/// during deserialization, so malformed values still load.
			/// </summary>
			[XmlAttribute]
			public string? AmountAfterTax { get; set; }
			[XmlAttribute]
			public string? CurrencyCode { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class TimeSpan
		{
			[XmlAttribute]
			public string? End { get; set; }
			[XmlAttribute]
			public string? Start { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class GuaranteePayment
		{
			[XmlArray]
			[XmlArrayItem(typeof(AcceptedPayment))]
			public List<AcceptedPayment>? AcceptedPayments { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class AcceptedPayment
		{
			[XmlElement]
			public DirectBill? DirectBill { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class DirectBill
		{
			[XmlAttribute]
			public string? BillingNumber { get; set; }
			[XmlAttribute]
			public string? PayTime { get; set; }
			[XmlAttribute]
			public string? Currency { get; set; }
			[XmlAttribute]
			public string? PayAmount { get; set; }
			[XmlAttribute]
			public string? PaymentName { get; set; }
			[XmlAttribute]
			public string? PaymentType { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class RoomStay
		{
			[XmlAttribute]
			public string? IndexNumber { get; set; }
			[XmlElement]
			public TimeSpan? TimeSpan { get; set; }
			[XmlElement]
			public GuestCounts? GuestCounts { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(ResGuestRPH))]
			public List<ResGuestRPH>? ResGuestRPHs { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(Comment))]
			public List<Comment>? Comments { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(RoomType))]
			public List<RoomType>? RoomTypes { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(RoomRate))]
			public List<RoomRate>? RoomRates { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(ServiceRPH))]
			public List<ServiceRPH>? ServiceRPHs { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class GuestCounts
		{
			[XmlAttribute]
			public string? IsPerRoom { get; set; }
			/// <summary>
			/// Unlike the XmlArray lists elsewhere, XmlElement on a list writes each GuestCount
			/// directly inside GuestCounts with no extra wrapper element.
			/// </summary>
			[XmlElement]
			public List<GuestCount>? GuestCount { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class GuestCount
		{
			[XmlAttribute]
			public string? AgeQualifyingCode { get; set; }
			[XmlAttribute]
			public string? Count { get; set; }
			/// <summary>
			/// Count and Age are strings as well; converting them to numbers is up to the reader of
			/// this object.
			/// </summary>
			[XmlAttribute]
			public string? Age { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class ResGuestRPH
		{
			[XmlAttribute]
			public string? RPH { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Comment
		{
			[XmlElement]
			public string? Text { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class RoomType
		{
			[XmlAttribute]
			public string? RoomTypeCode { get; set; }
			[XmlAttribute]
			public string? NumberOfUnits { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class RoomRate
		{
			[XmlAttribute]
			public string? RoomTypeCode { get; set; }
			[XmlAttribute]
			public string? RatePlanCode { get; set; }
			[XmlArray]
			[XmlArrayItem(typeof(Rate))]
			public List<Rate>? Rates { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Rate
		{
			[XmlAttribute]
			public string? UnitMultiplier { get; set; }
			[XmlAttribute]
			public string? RateTimeUnit { get; set; }
			[XmlAttribute]
			public string? EffectiveDate { get; set; }
			[XmlAttribute]
			public string? ExpireDate { get; set; }
			/// <summary>
			/// Reuses Total, so the Base element carries AmountAfterTax and CurrencyCode attributes
			/// just like the reservation total.
			/// </summary>
			[XmlElement]
			public Total? Base { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class ServiceRPH
		{
			[XmlAttribute]
			public string? RPH { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class Service
		{
			/// <summary>
			/// Stored as an attribute string here, while RoomStay lists ServiceRPH elements whose
			/// RPH attribute holds a value of the same kind.
			/// </summary>
			[XmlAttribute]
			public string? ServiceRPH { get; set; }
			[XmlAttribute]
			public string? ServiceInventoryCode { get; set; }
			[XmlAttribute]
			public string? Quantity { get; set; }
			[XmlAttribute]
			public string? Inclusive { get; set; }
			[XmlElement]
			public ServiceDetails? ServiceDetails { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class ServiceDetails
		{
			/// <summary>
			/// Again the nested TimeSpan class, giving the service period as Start and End strings.
			/// </summary>
			[XmlElement]
			public TimeSpan? TimeSpan { get; set; }
			[XmlElement]
			public Total? Total { get; set; }
			[XmlElement]
			public ServiceDescription? ServiceDescription { get; set; }
		}
		[Serializable]
		[XmlRoot]
		public class ServiceDescription
		{
			[XmlElement]
			public string? Text { get; set; }
		}
	}
}
