/*
 * Defines the XML message shapes for three Spider exchanges: a read request for hotel bookings,
 * the reply that carries reservations or errors, and a report request listing reservations to
 * mark. The types are plain XmlSerializer DTOs whose only logic is constructors that fill
 * defaults. Those constructors chain credentials from POS through Source into RequestorID, and
 * wrap a reservation number in ResGlobalInfo and HotelReservationID. Property names become element
 * and attribute names on the wire, so renaming a property changes the XML that is written and
 * read.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Spider
{
	/// <summary>
	/// Every message type is nested here, so names such as TimeSpan, Error and Comment do not clash
	/// outside. Inside this class, TimeSpan resolves to the nested class and not to
	/// System.TimeSpan.
	/// </summary>
	public class BookingsDTO
	{
		#region Fetch bookings
		/// <summary>
		/// XmlRoot has no name, so when this is the root the element is written as
		/// &lt;OTA_ReadRQ&gt;.
		/// </summary>
		[Serializable, XmlRoot]
		public class OTA_ReadRQ
		{
			/// <summary>
			/// XmlSerializer needs this constructor to deserialize. Target, TimeStamp and Version
			/// stay null, and null string attributes are not written.
			/// </summary>
			public OTA_ReadRQ()
			{
				POS = new POS();
				UniqueID = new UniqueID();
				ReadRequests = new List<HotelReadRequest>();
			}
			/// <summary>
			/// Builds a full read request for one hotel. The credentials travel down POS, Source
			/// and RequestorID, and one HotelReadRequest carries hotelId with the default
			/// selection.
			/// </summary>
			public OTA_ReadRQ(string environment, string user, string password, string hotelId)
			{
				// The "o" format on a UTC DateTime gives an ISO 8601 round-trip string with seven
				// fractional digits and a trailing Z.
				TimeStamp = DateTime.UtcNow.ToString("o");
				// ToUpper makes the check case-insensitive, so "test" or "TEST" gives "Test". Any
				// other value, including "", gives "Production". A null environment throws here,
				// after TimeStamp is set but before POS is built.
				Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
				Version = "2.0";

				POS = new POS(user, password);
				// All attributes of this UniqueID stay null, so it serializes as an empty
				// <UniqueID/> element.
				UniqueID = new UniqueID();
				ReadRequests = new List<HotelReadRequest>() { new HotelReadRequest(hotelId) };
			}

			[XmlElement]
			public POS POS { get; set; }

			[XmlAttribute]
			public string Target { get; set; }

			[XmlAttribute]
			public string TimeStamp { get; set; }

			[XmlAttribute]
			public string Version { get; set; }

			[XmlElement]
			public UniqueID UniqueID { get; set; }

			/// <summary>
			/// Only the item type is named, so each entry is written as &lt;HotelReadRequest&gt;
			/// inside a &lt;ReadRequests&gt; wrapper.
			/// </summary>
			[XmlArray]
			[XmlArrayItem(typeof(HotelReadRequest))]
			public List<HotelReadRequest> ReadRequests { get; set; }
		}

		/// <summary>
		/// Each attribute is nullable and is written only when set.
		/// </summary>
		[Serializable, XmlRoot]
		public class UniqueID
		{
			[XmlAttribute]
			public string? Type { get; set; }

			[XmlAttribute]
			public string? ID { get; set; }

			[XmlAttribute]
			public string? ID_Context { get; set; }
		}

		[Serializable, XmlRoot]
		public class HotelReadRequest
		{
			/// <summary>
			/// Leaves HotelCode null; only the serializer and the other constructor path rely on
			/// it.
			/// </summary>
			public HotelReadRequest()
			{
				SelectionCriteria = new SelectionCriteria();
			}
			/// <summary>
			/// HotelName is not set, so the request names the hotel by HotelCode alone.
			/// </summary>
			public HotelReadRequest(string hotelId)
			{
				HotelCode = hotelId;
				SelectionCriteria = new SelectionCriteria();
			}

			[XmlAttribute]
			public string HotelCode { get; set; }

			[XmlAttribute]
			public string? HotelName { get; set; }

			[XmlElement]
			public SelectionCriteria SelectionCriteria { get; set; }
		}

		[Serializable, XmlRoot]
		public class SelectionCriteria
		{
			/// <summary>
			/// Only SelectionType has a default. With DateType, Start and End null, a new criteria
			/// writes just SelectionType="Undelivered" and no date range.
			/// </summary>
			public SelectionCriteria()
			{
				SelectionType = "Undelivered";
			}

			[XmlAttribute]
			public string SelectionType { get; set; }

			[XmlAttribute]
			public string? DateType { get; set; }

			[XmlAttribute]
			public string? Start { get; set; }

			[XmlAttribute]
			public string? End { get; set; }
		}

		/// <summary>
		/// Used to read the reply to the fetch. Every member is nullable, so a reply holding only
		/// reservations or only errors still deserializes.
		/// </summary>
		[Serializable, XmlRoot]
		public class OTA_HotelResNotifRQ
		{
			/// <summary>
			/// When read, an empty &lt;Success/&gt; element yields an empty string and a missing
			/// one leaves null. A null check, not the content, tells the two apart.
			/// </summary>
			[XmlElement]
			public string? Success { get; set; }

			[XmlArray]
			[XmlArrayItem(typeof(HotelReservation))]
			public List<HotelReservation>? HotelReservations { get; set; }

			[XmlArray]
			[XmlArrayItem(typeof(Error))]
			public List<Error>? Errors { get; set; }
		}

		[Serializable, XmlRoot]
		public class Error
		{
			public Error()
			{
			}

			/// <summary>
			/// The reservation number is stored in RecordID. Type, Status and Tag stay null and are
			/// omitted when written.
			/// </summary>
			public Error(string code, string reservationNumber, string text)
			{
				Code = code;
				RecordID = reservationNumber;
				ShortText = text;
			}

			[XmlAttribute]
			public string Code { get; set; }

			[XmlAttribute]
			public string Type { get; set; }

			[XmlAttribute]
			public string Status { get; set; }

			[XmlAttribute]
			public string Tag { get; set; }

			[XmlAttribute]
			public string RecordID { get; set; }

			[XmlAttribute]
			public string ShortText { get; set; }
		}
		#endregion

		#region Mark bookings
		/// <summary>
		/// Request that reports reservations back to be marked. It reuses the HotelReservation and
		/// Error models from the fetch side.
		/// </summary>
		[Serializable, XmlRoot]
		public class OTA_NotifReportRQ
		{
			/// <summary>
			/// POS gets an empty RequestorID, and NotifDetails gets an empty reservation list ready
			/// for Add. Success and Errors stay null, and XmlSerializer writes neither.
			/// </summary>
			public OTA_NotifReportRQ()
			{
				// The parameterless POS leaves ID and MessagePassword null. Unless a caller sets
				// them, no credential attributes are written.
				POS = new POS();
				NotifDetails = new NotifDetails();
			}

			[XmlElement]
			public string Success { get; set; }

			[XmlElement]
			public POS POS { get; set; }

			[XmlElement]
			public NotifDetails NotifDetails { get; set; }

			[XmlArray]
			[XmlArrayItem(typeof(Error))]
			public List<Error> Errors { get; set; }
		}
		#endregion

		#region Commons Requests
		[Serializable, XmlRoot]
		public class POS
		{
			public POS()
			{
				Source = new Source();
			}

			/// <summary>
			/// Passes user and password two levels down, so the result is
			/// &lt;POS&gt;&lt;Source&gt;&lt;RequestorID ID=...
			/// MessagePassword=.../&gt;&lt;/Source&gt;&lt;/POS&gt;.
			/// </summary>
			public POS(string user, string password)
			{
				Source = new Source(user, password);
			}

			[XmlElement]
			public Source Source { get; set; }
		}

		[Serializable, XmlRoot]
		public class Source
		{
			public Source()
			{
				RequestorID = new RequestorID();
			}

			public Source(string user, string password)
			{
				RequestorID = new RequestorID(user, password);
			}

			[XmlElement]
			public RequestorID RequestorID { get; set; }
		}

		[Serializable, XmlRoot]
		public class NotifDetails
		{
			public NotifDetails()
			{
				HotelNotifReport = new HotelNotifReport();
			}

			[XmlElement]
			public HotelNotifReport HotelNotifReport { get; set; }
		}

		[Serializable, XmlRoot]
		public class HotelNotifReport
		{
			/// <summary>
			/// The list starts empty rather than null, so callers can append directly. With no
			/// entries it serializes as an empty &lt;HotelReservations/&gt; wrapper.
			/// </summary>
			public HotelNotifReport()
			{
				HotelReservations = new List<HotelReservation>();
			}

			[XmlArray]
			[XmlArrayItem(typeof(HotelReservation))]
			public List<HotelReservation> HotelReservations { get; set; }
		}

		[Serializable, XmlRoot]
		public class RequestorID
		{
			public RequestorID()
			{
			}

			/// <summary>
			/// User becomes the ID attribute and password becomes MessagePassword. Both are written
			/// as given.
			/// </summary>
			public RequestorID(string user, string password)
			{
				ID = user;
				MessagePassword = password;
			}

			[XmlAttribute]
			public string ID { get; set; }

			[XmlAttribute]
			public string MessagePassword { get; set; }
		}

		#endregion

		#region Models

		[Serializable, XmlRoot]
		public class HotelReservation
		{
			public HotelReservation() { }
			/// <summary>
			/// Sets only the reservation reference. All other members stay null or default, so a
			/// marking entry is written mostly as that reference.
			/// </summary>
			public HotelReservation(string reservationNumber, string source)
			{
				ResGlobalInfo = new ResGlobalInfo(reservationNumber, source);
			}

			[XmlAttribute]
			public string ResStatus { get; set; }

			/// <summary>
			/// As a bool this attribute is always written, as "false" when unset. A reply without
			/// it reads as false.
			/// </summary>
			[XmlAttribute]
			public bool ForcedSellIndicator { get; set; }

			[XmlAttribute]
			public string OriginalDeliveryMethodCode { get; set; }

			[XmlAttribute]
			public string? RoomStayReservation { get; set; }

			[XmlAttribute]
			public string? WalkInIndicator { get; set; }

			[XmlAttribute]
			public string? CreateDateTime { get; set; }

			[XmlAttribute]
			public string? LastModifyDateTime { get; set; }

			[XmlElement]
			public POS POS { get; set; }

			/// <summary>
			/// ElementName matches the property name, so the wrapper is &lt;RoomStays&gt; with
			/// &lt;RoomStay&gt; items.
			/// </summary>
			[XmlArray(ElementName = "RoomStays")]
			[XmlArrayItem(typeof(RoomStay))]
			public List<RoomStay> RoomStays { get; set; }

			[XmlArray(ElementName = "ResGuests")]
			[XmlArrayItem(typeof(ResGuest))]
			public List<ResGuest> ResGuests { get; set; }

			[XmlElement]
			public ResGlobalInfo ResGlobalInfo { get; set; }
		}

		[Serializable, XmlRoot]
		public class RoomStay
		{
			public RoomStay() { }

			[XmlAttribute]
			public string IndexNumber { get; set; }

			[XmlAttribute]
			public string? RoomStayStatus { get; set; }

			[XmlArray(ElementName = "RoomTypes")]
			[XmlArrayItem(typeof(RoomType))]
			public List<RoomType>? RoomTypes { get; set; }

			[XmlArray(ElementName = "RoomRates")]
			[XmlArrayItem(typeof(RoomRate))]
			public List<RoomRate>? RoomRates { get; set; }

			[XmlArray(ElementName = "GuestCounts")]
			[XmlArrayItem(typeof(GuestCount))]
			public List<GuestCount>? GuestCounts { get; set; }

			/// <summary>
			/// This is the nested TimeSpan class holding Start, End and Duration strings, not a
			/// System.TimeSpan duration.
			/// </summary>
			[XmlElement]
			public TimeSpan? TimeSpan { get; set; }

			[XmlElement]
			public Discount? Discount { get; set; }

			[XmlArray(ElementName = "CancelPenalties")]
			[XmlArrayItem(typeof(CancelPenalty))]
			public List<CancelPenalty>? CancelPenalties { get; set; }

			[XmlElement]
			public DepositPayments? DepositPayments { get; set; }

			[XmlElement]
			public Total Total { get; set; }

			[XmlElement]
			public BasicPropertyInfo? BasicPropertyInfo { get; set; }

			[XmlArray(ElementName = "Comments")]
			[XmlArrayItem(typeof(Comment))]
			public List<Comment>? Comments { get; set; }

			/// <summary>
			/// Unlike ServiceRPHs below, this is a single text element and is not split into a
			/// list.
			/// </summary>
			[XmlElement]
			public string? ResGuestRPHs { get; set; }

			[XmlArray(ElementName = "ServiceRPHs")]
			[XmlArrayItem(typeof(ServiceRPH))]
			public List<ServiceRPH>? ServiceRPHs { get; set; }
		}

		[Serializable, XmlRoot]
		public class RoomType
		{
			public RoomType() { }

			[XmlAttribute]
			public string RoomID { get; set; }

			[XmlAttribute]
			public string? IsRoom { get; set; }

			[XmlElement]
			public Description? RoomDescription { get; set; }
		}

		[Serializable, XmlRoot]
		public class RoomRate
		{
			public RoomRate() { }

			[XmlAttribute]
			public string EffectiveDate { get; set; }

			[XmlAttribute]
			public string? ExpireDate { get; set; }

			[XmlAttribute]
			public string? ExpireDateExclusiveInd { get; set; }

			[XmlAttribute]
			public string? RatePlanID { get; set; }

			[XmlElement]
			public Description? RoomRateDescription { get; set; }

			[XmlArray(ElementName = "Rates")]
			[XmlArrayItem(typeof(Rate))]
			public List<Rate>? Rates { get; set; }
		}

		[Serializable, XmlRoot]
		public class Rate
		{
			public Rate() { }

			[XmlAttribute]
			public string EffectiveDate { get; set; }

			[XmlAttribute]
			public string ExpireDate { get; set; }

			/// <summary>
			/// Base and Total share the Total type but are written as separate &lt;Base&gt; and
			/// &lt;Total&gt; elements.
			/// </summary>
			[XmlElement]
			public Total Base { get; set; }

			[XmlElement]
			public Total Total { get; set; }
		}

		/// <summary>
		/// Amounts are kept as strings exactly as received, and nothing here parses or rounds them.
		/// </summary>
		[Serializable, XmlRoot]
		public class Total
		{
			public Total() { }

			[XmlAttribute]
			public string? AmountAfterTax { get; set; }

			[XmlAttribute]
			public string? AmountBeforeTax { get; set; }

			[XmlAttribute]
			public string? CurrencyCode { get; set; }

			/// <summary>
			/// Being an int, a missing attribute reads as 0. A non-integer value makes
			/// deserialization fail, whereas Discount and AmountPercent keep DecimalPlaces as a
			/// string.
			/// </summary>
			[XmlAttribute]
			public int DecimalPlaces { get; set; }
		}

		[Serializable, XmlRoot]
		public class GuestCount
		{
			public GuestCount() { }

			/// <summary>
			/// A missing Count attribute reads as 0.
			/// </summary>
			[XmlAttribute]
			public int Count { get; set; }

			[XmlAttribute]
			public string? AgeQualifyingCode { get; set; }
		}

		/// <summary>
		/// Start and End are plain strings, so no date parsing happens during deserialization.
		/// </summary>
		[Serializable, XmlRoot]
		public class TimeSpan
		{
			public TimeSpan() { }

			[XmlAttribute]
			public string Start { get; set; }

			[XmlAttribute]
			public string End { get; set; }

			[XmlAttribute]
			public string? Duration { get; set; }
		}

		[Serializable, XmlRoot]
		public class Discount
		{
			public Discount() { }

			[XmlAttribute]
			public string Type { get; set; }

			[XmlAttribute]
			public string? AdditionalFeesExcludedIndicator { get; set; }

			[XmlAttribute]
			public string? AmountIncludingMarkup { get; set; }

			[XmlAttribute]
			public string? TaxInclusive { get; set; }

			[XmlAttribute]
			public string DiscountCode { get; set; }

			[XmlAttribute]
			public string? DecimalPlaces { get; set; }

			[XmlAttribute]
			public string? AmountAfterTax { get; set; }

			[XmlAttribute]
			public string? AmountBeforeTax { get; set; }

			[XmlAttribute]
			public string? CurrencyCode { get; set; }

			[XmlAttribute]
			public string? Percent { get; set; }

			[XmlElement]
			public DiscountReason? DiscountReason { get; set; }
		}

		[Serializable, XmlRoot]
		public class DiscountReason
		{
			public DiscountReason() { }

			[XmlAttribute]
			public string? Name { get; set; }

			[XmlElement]
			public string? Text { get; set; }
		}

		[Serializable, XmlRoot]
		public class BasicPropertyInfo
		{
			public BasicPropertyInfo() { }

			[XmlAttribute]
			public string? HotelCode { get; set; }

			[XmlAttribute]
			public string HotelName { get; set; }

			[XmlAttribute]
			public string CurrencyCode { get; set; }
		}

		[Serializable, XmlRoot]
		public class Comment
		{
			public Comment() { }

			/// <summary>
			/// Written as &lt;Comment&gt;&lt;Text&gt;...&lt;/Text&gt;&lt;/Comment&gt;, with the
			/// text in a child element and not in an attribute.
			/// </summary>
			[XmlElement]
			public string Text { get; set; }
		}

		[Serializable, XmlRoot]
		public class ServiceRPH
		{
			public ServiceRPH() { }

			[XmlAttribute]
			public string IsPerRoom { get; set; }

			[XmlAttribute]
			public string RPH { get; set; }
		}

		[Serializable, XmlRoot]
		public class ResGuest
		{
			public ResGuest() { }

			/// <summary>
			/// Links this guest to the RPH references listed on a RoomStay.
			/// </summary>
			[XmlAttribute]
			public string ResGuestRPH { get; set; }

			/// <summary>
			/// The same ProfileInfo item type is also used by ResGlobalInfo.Profiles.
			/// </summary>
			[XmlArray(ElementName = "Profiles")]
			[XmlArrayItem(typeof(ProfileInfo))]
			public List<ProfileInfo> Profiles { get; set; }
		}

		[Serializable, XmlRoot]
		public class ProfileInfo
		{
			public ProfileInfo() { }

			[XmlElement]
			public UniqueID UniqueID { get; set; }

			[XmlElement]
			public Profile Profile { get; set; }
		}

		[Serializable, XmlRoot]
		public class Profile
		{
			/// <summary>
			/// StatusCode and the other attributes are strings, so dates and codes stay as
			/// received.
			/// </summary>
			public Profile() { }

			[XmlAttribute]
			public string StatusCode { get; set; }

			[XmlAttribute]
			public string CreateDateTime { get; set; }

			[XmlAttribute]
			public string LastModifyDateTime { get; set; }

			[XmlAttribute]
			public string ProfileType { get; set; }

			[XmlAttribute]
			public string OptInStatus { get; set; }

			/// <summary>
			/// Both Customer and CompanyInfo are nullable, and a profile may carry either one, both
			/// or neither.
			/// </summary>
			[XmlElement]
			public Customer? Customer { get; set; }

			[XmlElement]
			public CompanyInfo? CompanyInfo { get; set; }
		}

		[Serializable, XmlRoot]
		public class Customer
		{
			public Customer() { }

			[XmlAttribute]
			public string? MaritalStatus { get; set; }

			[XmlAttribute]
			public string? Gender { get; set; }

			/// <summary>
			/// PersonName, Telephone and Address are not nullable here but are still left null when
			/// absent from the XML.
			/// </summary>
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
			public PersonName() { }

			[XmlElement]
			public string? NamePrefix { get; set; }

			[XmlElement]
			public string? NameTitle { get; set; }

			[XmlElement]
			public string GivenName { get; set; }

			[XmlElement]
			public string? MiddleName { get; set; }

			[XmlElement]
			public string? SurnamePrefix { get; set; }

			[XmlElement]
			public string Surname { get; set; }

			[XmlElement]
			public string? NameSuffix { get; set; }
		}

		[Serializable, XmlRoot]
		public class ResGlobalInfo
		{
			public ResGlobalInfo() { }
			/// <summary>
			/// Creates exactly one HotelReservationID from the number and source. Comments,
			/// Guarantee, Total and the other members stay null and are omitted when written.
			/// </summary>
			public ResGlobalInfo(string reservationNumber, string source)
			{
				HotelReservationIDs = new List<HotelReservationID>() { new HotelReservationID(reservationNumber, source) };
			}

			[XmlArray(ElementName = "Comments")]
			[XmlArrayItem(typeof(Comment))]
			public List<Comment>? Comments { get; set; }

			[XmlElement]
			public Guarantee? Guarantee { get; set; }

			[XmlElement]
			public Total? Total { get; set; }

			[XmlElement]
			public TimeSpan? TimeSpan { get; set; }

			[XmlElement]
			public BasicPropertyInfo? BasicPropertyInfo { get; set; }

			[XmlArray(ElementName = "HotelReservationIDs")]
			[XmlArrayItem(typeof(HotelReservationID))]
			public List<HotelReservationID>? HotelReservationIDs { get; set; }

			[XmlArray(ElementName = "Profiles")]
			[XmlArrayItem(typeof(ProfileInfo))]
			public List<ProfileInfo>? Profiles { get; set; }

			[XmlArray(ElementName = "GuestCounts")]
			[XmlArrayItem(typeof(GuestCount))]
			public List<GuestCount>? GuestCounts { get; set; }

			[XmlElement]
			public DepositPayments? DepositPayments { get; set; }
		}

		[Serializable, XmlRoot]
		public class DepositPayments
		{
			public DepositPayments() { }

			[XmlElement]
			public GuaranteePayment? GuaranteePayment { get; set; }
		}

		[Serializable, XmlRoot]
		public class GuaranteePayment
		{
			public GuaranteePayment() { }

			[XmlAttribute]
			public string? GuaranteeType { get; set; }

			[XmlAttribute]
			public string? Type { get; set; }

			/// <summary>
			/// A missing attribute deserializes as false, and the value is always written on
			/// output.
			/// </summary>
			[XmlAttribute]
			public bool NonRefundableIndicator { get; set; }

			/// <summary>
			/// The wrapper is &lt;AcceptedPayments&gt; and each item is &lt;AcceptedPayment&gt;.
			/// </summary>
			[XmlArray(ElementName = "AcceptedPayments")]
			[XmlArrayItem(typeof(AcceptedPayment))]
			public List<AcceptedPayment>? AcceptedPayments { get; set; }

			[XmlElement]
			public AmountPercent? AmountPercent { get; set; }

			[XmlElement]
			public Description? Description { get; set; }
		}

		[Serializable, XmlRoot]
		public class AcceptedPayment
		{
			public AcceptedPayment() { }

			[XmlAttribute]
			public string? GuaranteeTypeCode { get; set; }

			[XmlAttribute]
			public string? PaymentTransactionTypeCode { get; set; }

			[XmlElement]
			public PaymentCard? PaymentCard { get; set; }
		}

		[Serializable, XmlRoot]
		public class AmountPercent
		{
			public AmountPercent() { }

			[XmlAttribute]
			public string? Amount { get; set; }

			[XmlAttribute]
			public string? Currency { get; set; }

			[XmlAttribute]
			public string? CurrencyCode { get; set; }

			[XmlAttribute]
			public string? DecimalPlaces { get; set; }

			[XmlAttribute]
			public string? FeesInclusive { get; set; }

			[XmlAttribute]
			public string? ApplyAs { get; set; }

			[XmlAttribute]
			public string? Percent { get; set; }
		}

		[Serializable, XmlRoot]
		public class Description
		{
			public Description() { }

			[XmlAttribute]
			public string Name { get; set; }

			[XmlAttribute]
			public string AdditionalDetailCode { get; set; }

			[XmlElement]
			public string? Text { get; set; }
		}

		[Serializable, XmlRoot]
		public class Guarantee
		{
			public Guarantee() { }

			[XmlAttribute]
			public string? GuaranteeType { get; set; }

			[XmlArray(ElementName = "GuaranteesAccepted")]
			[XmlArrayItem(typeof(GuaranteeAccepted))]
			public List<GuaranteeAccepted>? GuaranteesAccepted { get; set; }
		}

		[Serializable, XmlRoot]
		public class GuaranteeAccepted
		{
			public GuaranteeAccepted() { }

			[XmlElement]
			public PaymentCard? PaymentCard { get; set; }
		}

		[Serializable, XmlRoot]
		public class PaymentCard
		{
			/// <summary>
			/// Card fields are plain nullable strings, and no masking or formatting is applied
			/// here.
			/// </summary>
			public PaymentCard() { }

			[XmlAttribute]
			public string? CardCode { get; set; }

			[XmlAttribute]
			public string? ExpireDate { get; set; }

			[XmlElement]
			public CardNumber? CardNumber { get; set; }

			[XmlElement]
			public SeriesCode? SeriesCode { get; set; }

			[XmlElement]
			public string? CardHolderName { get; set; }
		}

		[Serializable, XmlRoot]
		public class CardNumber
		{
			public CardNumber() { }

			[XmlAttribute]
			public string? Mask { get; set; }

			[XmlElement]
			public string? PlainText { get; set; }
		}

		[Serializable, XmlRoot]
		public class SeriesCode
		{
			public SeriesCode() { }

			[XmlElement]
			public string? PlainText { get; set; }
		}

		[Serializable, XmlRoot]
		public class HotelReservationID
		{
			public HotelReservationID() { }
			public HotelReservationID(string reservationNumber, string source)
			{
				ResID_Value = reservationNumber;
				// Each ID built this way gets ResID_Type "14" and the given source. ResID_Date and
				// ResID_SourceContext stay null and are not written.
				ResID_Type = "14";
				ResID_Source = source;
			}

			[XmlAttribute]
			public string? ResID_Value { get; set; }

			[XmlAttribute]
			public string? ResID_Date { get; set; }

			[XmlAttribute]
			public string ResID_Type { get; set; }

			[XmlAttribute]
			public string ResID_Source { get; set; }

			[XmlAttribute]
			public string? ResID_SourceContext { get; set; }
		}

		[Serializable, XmlRoot]
		public class Telephone
		{
			public Telephone() { }

			/// <summary>
			/// These three attributes are non-nullable strings but are written only when assigned.
			/// </summary>
			[XmlAttribute]
			public string PhoneTechType { get; set; }

			[XmlAttribute]
			public string PhoneNumber { get; set; }

			[XmlAttribute]
			public string FormattedInd { get; set; }

			[XmlAttribute]
			public string? CountryAccessCode { get; set; }

			[XmlAttribute]
			public string? AreaCityCode { get; set; }
		}

		[Serializable, XmlRoot]
		public class Address
		{
			public Address() { }

			[XmlAttribute]
			public string? FormattedInd { get; set; }

			[XmlElement]
			public string? StreetNmbr { get; set; }

			[XmlElement]
			public string? AddressLine { get; set; }

			[XmlElement]
			public string? CityName { get; set; }

			[XmlElement]
			public string? PostalCode { get; set; }

			[XmlElement]
			public string? County { get; set; }

			[XmlElement]
			public string? StateProv { get; set; }

			[XmlElement]
			public CountryName? CountryName { get; set; }
		}

		[Serializable, XmlRoot]
		public class CountryName
		{
			public CountryName() { }

			[XmlAttribute]
			public string? Code { get; set; }

			/// <summary>
			/// XmlText puts this value in the element body, so &lt;CountryName
			/// Code="..."&gt;text&lt;/CountryName&gt; fills Code from the attribute and Text from
			/// the content.
			/// </summary>
			[XmlText]
			public string Text { get; set; }
		}

		[Serializable, XmlRoot]
		public class CompanyInfo
		{
			public CompanyInfo() { }

			[XmlElement]
			public string CompanyName { get; set; }

			[XmlElement]
			public string Email { get; set; }

			/// <summary>
			/// The element names come from the property names, so they are &lt;TelephoneInfo&gt;
			/// and &lt;AddressInfo&gt; rather than &lt;Telephone&gt; and &lt;Address&gt;.
			/// </summary>
			[XmlElement]
			public Telephone TelephoneInfo { get; set; }

			[XmlElement]
			public Address AddressInfo { get; set; }
		}

		[Serializable, XmlRoot]
		public class CancelPenalty
		{
			public CancelPenalty() { }

			/// <summary>
			/// Deadline, AmountPercent and Description are each optional and left null when absent.
			/// </summary>
			[XmlElement]
			public Deadline? Deadline { get; set; }

			[XmlElement]
			public AmountPercent? AmountPercent { get; set; }

			[XmlElement]
			public Description? Description { get; set; }
		}

		[Serializable, XmlRoot]
		public class Deadline
		{
			public Deadline() { }

			/// <summary>
			/// Kept as a string, so the deadline's format is whatever the XML supplies.
			/// </summary>
			[XmlAttribute]
			public string AbsoluteDeadline { get; set; }
		}

		#endregion
	}
}
