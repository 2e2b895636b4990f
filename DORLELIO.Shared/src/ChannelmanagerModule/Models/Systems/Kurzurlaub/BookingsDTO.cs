/*
 * Defines, for XmlSerializer, two OTA messages. The first is an outgoing OTA_ReadRQ that names a
 * target environment, a version and a requestor for one hotel. The second is an
 * OTA_HotelResNotifRS response that carries reservations with room stays, guests, services and
 * totals. The request is built top-down through constructors, each level passing agentDutyCode and
 * hotelId to the next (OTA_ReadRQ to POS to Source to RequestorID). The response types have no
 * constructors, so after deserialization every value is a raw string, and any list or child whose
 * element is missing stays null.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kurzurlaub;

public class BookingsDTO
{
	#region OTA_ReadRQ
	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_ReadRQ
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one still builds the POS,
		/// Source and RequestorID chain with empty values, so POS is not null after plain
		/// construction.
		/// </summary>
		public OTA_ReadRQ()
		{
			this.POS = new POS();
		}

		/// <summary>
		/// Only a case-insensitive "TEST" (e.g. "test" or "Test") selects "Test"; any other value,
		/// such as "staging" or "", gives "Production", and a null environment throws on ToUpper.
		/// </summary>
		public OTA_ReadRQ(string environment, string agentDutyCode, string hotelId)
		{
			Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
			Version = "2.0";
			// hotelId ends up as RequestorID.ID, and agentDutyCode ends up as the AgentDutyCode
			// attribute of Source.
			this.POS = new POS(agentDutyCode, hotelId);
		}

		/// <summary>
		/// Target and Version are attributes of the root element; with the parameterless
		/// constructor they stay null and XmlSerializer leaves them out.
		/// </summary>
		[XmlAttribute]
		public string Target { get; set; }
		[XmlAttribute]
		public string Version { get; set; }
		[XmlElement]
		public POS POS { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class POS
	{
		public POS()
		{
			this.Source = new Source();
		}

		public POS(string agentDutyCode, string hotelId)
		{
			this.Source = new Source(agentDutyCode, hotelId);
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
			// Keeps RequestorID non-null, so a default-built request still writes an empty
			// RequestorID element.
			this.RequestorID = new RequestorID();
		}

		public Source(string agentDutyCode, string hotelId)
		{
			AgentDutyCode = agentDutyCode;
			this.RequestorID = new RequestorID(hotelId);
		}

		[XmlAttribute]
		public string AgentDutyCode { get; set; }
		[XmlElement]
		public RequestorID RequestorID { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RequestorID
	{
		public RequestorID()
		{
		}

		public RequestorID(string hotelId)
		{
			ID = hotelId;
			// Type is the same fixed string for every requestor built this way, and
			// PricesDTO.RequestorID sets the same value.
			Type = "4";
		}

		[XmlAttribute]
		public string ID { get; set; }
		[XmlAttribute]
		public string Type { get; set; }
	}
	#endregion // OTA_ReadRQ

	#region OTA_HotelResNotifRS
	/// <summary>
	/// The root element must be OTA_HotelResNotifRS in the OTA namespace or deserialization fails;
	/// child elements without their own namespace are matched in that same namespace.
	/// </summary>
	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelResNotifRS
	{
		/// <summary>
		/// An empty Success element yields an empty string, while a missing one leaves null, so
		/// check for null to tell whether it was present.
		/// </summary>
		[XmlElement]
		public string Success { get; set; }
		/// <summary>
		/// Expects a HotelReservations wrapper element holding HotelReservation children, which is
		/// what XmlArray with XmlArrayItem maps; the other XmlArray lists below follow the same
		/// wrapper pattern.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(typeof(HotelReservation))]
		public List<HotelReservation> HotelReservations { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class HotelReservation
	{
		/// <summary>
		/// Timestamps, amounts and counts throughout the response are kept as strings; callers must
		/// parse them and handle null when an attribute is absent.
		/// </summary>
		[XmlAttribute]
		public string LastModifyDateTime { get; set; }
		[XmlElement]
		public ResGlobalInfo ResGlobalInfo { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(Comment))]
		public List<Comment> Comments { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(RoomStay))]
		public List<RoomStay> RoomStays { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(ResGuest))]
		public List<ResGuest> ResGuests { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(Service))]
		public List<Service> Services { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class ResGlobalInfo
	{
		[XmlElement]
		public string ResStatus { get; set; }
		[XmlElement]
		public BookingChannel BookingChannel { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(HotelReservationID))]
		public List<HotelReservationID> HotelReservationIDs { get; set; }
		[XmlElement]
		public Total Total { get; set; }
		/// <summary>
		/// This type resolves to the nested TimeSpan class with Start and End strings, not
		/// System.TimeSpan, because nested types win name lookup inside BookingsDTO.
		/// </summary>
		[XmlElement]
		public TimeSpan TimeSpan { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(ProfileInfo))]
		public List<ProfileInfo> Profiles { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class BookingChannel
	{
		[XmlAttribute]
		public string Primary { get; set; }
		[XmlAttribute]
		public string Type { get; set; }
		[XmlElement]
		public string CompanyName { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class HotelReservationID
	{
		[XmlAttribute]
		public string ResID_Value { get; set; }
		[XmlAttribute]
		public string ResID_Date { get; set; }
		[XmlAttribute]
		public string CancellationDate { get; set; }
	}

	/// <summary>
	/// Has no XmlRoot and is reused for Total and Base elements in reservations, room stays, rates
	/// and service prices; the element name comes from the property, not the class. DecimalPlaces
	/// describes the amount strings, but nothing here applies it.
	/// </summary>
	[Serializable]
	public class Total
	{
		[XmlAttribute]
		public string AmountAfterTax { get; set; }
		[XmlAttribute]
		public string RoomStaysAmountAfterTax { get; set; }
		[XmlAttribute]
		public string ServicesAmountAfterTax { get; set; }
		[XmlAttribute]
		public string CouponAmountAfterTax { get; set; }
		[XmlAttribute]
		public string DecimalPlaces { get; set; }
		[XmlAttribute]
		public string CurrencyCode { get; set; }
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
		[XmlElement]
		public PersonName PersonName { get; set; }
		[XmlElement]
		public Telephone Telephone { get; set; }
		[XmlElement]
		public Address Address { get; set; }
		[XmlElement]
		public string Email { get; set; }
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
		public string PhoneNumber { get; set; }
		[XmlAttribute]
		public string PhoneTechType { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Address
	{
		[XmlElement]
		public string CompanyName { get; set; }
		[XmlElement]
		public string AddressLine { get; set; }
		[XmlElement]
		public string CityName { get; set; }
		[XmlElement]
		public string PostalCode { get; set; }
		[XmlElement]
		public CountryName CountryName { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class CountryName
	{
		[XmlAttribute]
		public string Code { get; set; }
		/// <summary>
		/// Maps the element's text content: a CountryName element with Code "DE" and text "Germany"
		/// gives Code "DE" and Country "Germany".
		/// </summary>
		[XmlText]
		public string Country { get; set; }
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
	public class RoomStay
	{
		[XmlAttribute]
		public string IndexNumber { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(RoomType))]
		public List<RoomType> RoomTypes { get; set; }
		/// <summary>
		/// Base and Total are both Total objects, read from separate Base and Total elements of the
		/// room stay.
		/// </summary>
		[XmlElement]
		public Total Base { get; set; }
		[XmlElement]
		public Total Total { get; set; }
		[XmlElement]
		public BasicPropertyInfo BasicPropertyInfo { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(ResGuestRPH))]
		public List<ResGuestRPH> ResGuestRPHs { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(RatePlan))]
		public List<RatePlan> RatePlans { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(RoomRate))]
		public List<RoomRate> RoomRates { get; set; }
		[XmlElement]
		public GuestCounts GuestCounts { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RoomType
	{
		[XmlAttribute]
		public string RoomTypeCode { get; set; }
		[XmlElement]
		public Description RoomDescription { get; set; }
	}

	[Serializable]
	public class Description
	{
		[XmlAttribute]
		public string Name { get; set; }
		[XmlElement]
		public string Text { get; set; }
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
	public class ResGuestRPH
	{
		[XmlAttribute]
		public string RPH { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RatePlan
	{
		[XmlAttribute]
		public string RatePlanCode { get; set; }
		[XmlAttribute]
		public string RatePlanID { get; set; }
		[XmlElement]
		public Description RatePlanDescription { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RoomRate
	{
		[XmlAttribute]
		public string RoomTypeCode { get; set; }
		[XmlAttribute]
		public string RatePlanCode { get; set; }
		[XmlAttribute]
		public string RatePlanID { get; set; }
		[XmlAttribute]
		public string NumberOfUnits { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(Rate))]
		public List<Rate> Rates { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Rate
	{
		[XmlAttribute]
		public string EffectiveDate { get; set; }
		[XmlAttribute]
		public string ExpireDate { get; set; }
		[XmlAttribute]
		public string UnitMultiplier { get; set; }
		[XmlElement]
		public Description RateDescription { get; set; }
		[XmlElement]
		public Total Base { get; set; }
		[XmlElement]
		public Total Total { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class GuestCounts
	{
		[XmlAttribute]
		public string IsPerRoom { get; set; }
		/// <summary>
		/// A plain XmlElement on a list reads GuestCount elements directly under GuestCounts with
		/// no extra wrapper, unlike the XmlArray lists elsewhere.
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
	}

	[Serializable]
	[XmlRoot]
	public class ResGuest
	{
		[XmlAttribute]
		public string ResGuestRPH { get; set; }
		[XmlAttribute]
		public string Age { get; set; }
		[XmlAttribute]
		public string AgeQualifyingCode { get; set; }
		/// <summary>
		/// Guest profiles reuse ProfileInfo, so a guest's name, phone, address and email are read
		/// the same way as ResGlobalInfo.Profiles.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(typeof(ProfileInfo))]
		public List<ProfileInfo> Profiles { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Service
	{
		[XmlAttribute]
		public string ID { get; set; }
		[XmlAttribute]
		public string ServiceRPH { get; set; }
		[XmlAttribute]
		public string ServiceInventoryCode { get; set; }
		[XmlAttribute]
		public string ServicePricingType { get; set; }
		[XmlAttribute]
		public string Quantity { get; set; }
		/// <summary>
		/// Price holds its own Base and Total amounts, plus NumberOfUnits, separate from the
		/// reservation-level Total.
		/// </summary>
		[XmlElement]
		public Price Price { get; set; }
		[XmlElement]
		public ServiceDetails ServiceDetails { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Price
	{
		[XmlAttribute]
		public string NumberOfUnits { get; set; }
		[XmlElement]
		public Total Base { get; set; }
		[XmlElement]
		public Total Total { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class ServiceDetails
	{
		[XmlArray]
		[XmlArrayItem(typeof(Comment))]
		public List<Comment> Comments { get; set; }
	}
	#endregion // OTA_HotelResNotifRS
}
