/*
 * Defines the XML shapes for a reservation read exchange. OTA_ReadRQ is built from environment,
 * credential and hotel arguments and then serialized; OTA_ResRetrieveRS is the tree a response is
 * deserialized into. The parameterized constructors pass values downward: OTA_ReadRQ builds POS,
 * which builds Source, which builds RequestorID. A single HotelReadRequest gets the hotel id and a
 * Verification whose ReservationTimeSpan covers the last hour of local time. Parameterless
 * constructors exist because XmlSerializer needs them, and the request-side ones also pre-create
 * child objects. Response types hold only strings, lists and nested objects, with no logic.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Tomas
{
    /// <summary>
    /// Serves only as a container: every message and element type below is nested, so callers refer
    /// to them as BookingsDTO.OTA_ReadRQ and so on, and the empty constructor does no work.
    /// </summary>
    public class BookingsDTO
    {
        public BookingsDTO() { }

        [Serializable]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_ReadRQ
        {
            /// <summary>
            /// XmlSerializer needs this parameterless constructor; it creates POS and an empty
            /// ReadRequests list so the children exist, but Target and Version stay null and are
            /// then left out of the output.
            /// </summary>
            public OTA_ReadRQ()
            {
                POS = new POS();
                ReadRequests = new List<HotelReadRequest>();
            }

            /// <summary>
            /// Builds a complete request in one step; hotelId flows to two places, RequestorID.ID
            /// under POS and the HotelCode of the single read request, so both carry the same
            /// value.
            /// </summary>
            public OTA_ReadRQ(string environment, string agentDutyCode,
                string client, string user, string password, string hotelId)
            {
                // Compares case-insensitively via ToUpper, so "test" or "Test" give "Test" and any
                // other text gives "Production"; a null environment throws NullReferenceException
                // here.
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.007";
                POS = new POS(agentDutyCode, client, user, password, hotelId);
                ReadRequests = new List<HotelReadRequest>
                {
                    new HotelReadRequest(hotelId)
                };
            }

            [XmlAttribute] public string Target { get; set; }
            [XmlAttribute] public string Version { get; set; }
            [XmlElement] public POS POS { get; set; }
            /// <summary>
            /// XmlArray with XmlArrayItem writes a ReadRequests wrapper element holding one
            /// HotelReadRequest child per list entry; the parameterized constructor always puts
            /// exactly one entry in it.
            /// </summary>
            [XmlArray] [XmlArrayItem(typeof(HotelReadRequest))] public List<HotelReadRequest> ReadRequests { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class POS
        {
            public POS()
            {
                Source = new Source();
            }
            public POS(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                Source = new Source(agentDutyCode, client, user, password, hotelId);
            }

            [XmlElement] public Source Source { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Source
        {
            public Source()
            {
                RequestorID = new RequestorID();
            }
            /// <summary>
            /// Maps the arguments onto attributes under different names: client becomes TerminalID
            /// and user becomes ERSP_UserID, while password and hotelId go one level down into
            /// RequestorID.
            /// </summary>
            public Source(string agentDutyCode, string client, string user, string password, string hotelId)
            {
                AgentDutyCode = agentDutyCode;
                TerminalID = client;
                ERSP_UserID = user;
                RequestorID = new RequestorID(password, hotelId);
            }

            /// <summary>
            /// AgentSine is not set by either constructor; as a null string attribute it is omitted
            /// from serialized XML unless a caller assigns it.
            /// </summary>
            [XmlAttribute] public string AgentSine { get; set; }
            [XmlAttribute] public string AgentDutyCode { get; set; }
            [XmlAttribute] public string TerminalID { get; set; }
            [XmlAttribute] public string ERSP_UserID { get; set; }
            [XmlElement] public RequestorID RequestorID { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RequestorID
        {
            public RequestorID() { }
            /// <summary>
            /// Stores hotelId as ID and password as MessagePassword; URL and Type stay null and are
            /// therefore not written.
            /// </summary>
            public RequestorID(string password, string hotelId)
            {
                ID = hotelId;
                MessagePassword = password;
            }

            [XmlAttribute] public string URL { get; set; }
            [XmlAttribute] public string Type { get; set; }
            [XmlAttribute] public string ID { get; set; }
            [XmlAttribute] public string MessagePassword { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class HotelReadRequest
        {
            /// <summary>
            /// Both constructors create a new Verification, so every HotelReadRequest carries a
            /// ReservationTimeSpan stamped with the time the object was built, not the time it is
            /// sent.
            /// </summary>
            public HotelReadRequest()
            {
                Verification = new Verification();
            }
            public HotelReadRequest(string hotelId)
            {
                HotelCode = hotelId;
                Verification = new Verification();
            }

            [XmlAttribute] public string HotelCode { get; set; }
            [XmlElement] public Verification Verification { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Verification
        {
            public Verification()
            {
                ReservationTimeSpan = new ReservationTimeSpan();
            }

            [XmlElement] public ReservationTimeSpan ReservationTimeSpan { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class ReservationTimeSpan
        {
            /// <summary>
            /// Sets a window covering the hour before construction in local time, formatted without
            /// a time-zone offset. Built at 14:30:00 it yields Start 13:30:00 and End 14:30:00 of
            /// that day; at 00:30:00 Start moves to 23:30:00 of the previous day, since AddHours
            /// carries across the date. XmlSerializer also calls this constructor while
            /// deserializing, so attribute values read from XML then overwrite these defaults.
            /// </summary>
            public ReservationTimeSpan()
            {
                var start = DateTime.Now;
                start = start.AddHours(-1);
                Start = start.ToString("yyyy-MM-ddTHH:mm:ss");

                var stop = DateTime.Now;
                End = stop.ToString("yyyy-MM-ddTHH:mm:ss");
            }

            [XmlAttribute] public string Start { get; set; }
            [XmlAttribute] public string End { get; set; }
        }

        /// <summary>
        /// Root type for deserializing the reservation response; its XmlRoot namespace must match
        /// the response root element's namespace, or the serializer throws
        /// InvalidOperationException.
        /// </summary>
        [Serializable]
        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        public class OTA_ResRetrieveRS
        {
            [XmlAttribute] public string TimeStamp { get; set; }
            /// <summary>
            /// An empty Success element deserializes to an empty string while a missing one leaves
            /// null, so a null check tells whether the element was sent at all.
            /// </summary>
            [XmlElement] public string Success { get; set; }
            /// <summary>
            /// Reservations are read from a ReservationsList wrapper whose children are
            /// HotelReservation elements; if the wrapper is absent the list stays null rather than
            /// empty.
            /// </summary>
            [XmlArray] [XmlArrayItem(typeof(HotelReservation))] public List<HotelReservation> ReservationsList { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class HotelReservation
        {
            /// <summary>
            /// Timestamps and status are kept as raw attribute text; no parsing or validation
            /// happens here, so callers must convert them.
            /// </summary>
            [XmlAttribute] public string CreateDateTime { get; set; }
            [XmlAttribute] public string LastModifyDateTime { get; set; }
            [XmlAttribute] public string ResStatus { get; set; }
            [XmlArray] [XmlArrayItem(typeof(RoomStay))] public List<RoomStay> RoomStays { get; set; }
            [XmlArray] [XmlArrayItem(typeof(Service))] public List<Service> Services { get; set; }
            [XmlArray] [XmlArrayItem(typeof(ResGuest))] public List<ResGuest> ResGuests { get; set; }
            [XmlElement] public ResGlobalInfo ResGlobalInfo { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RoomStay
        {
            [XmlArray] [XmlArrayItem(typeof(RoomType))] public List<RoomType> RoomTypes { get; set; }
            [XmlArray] [XmlArrayItem(typeof(RoomRate))] public List<RoomRate> RoomRates { get; set; }
            [XmlElement] public GuestCounts GuestCounts { get; set; }
            /// <summary>
            /// TimeSpan here is the nested class declared below, which hides System.TimeSpan inside
            /// BookingsDTO, so this maps a TimeSpan element with Start and End attributes rather
            /// than a duration.
            /// </summary>
            [XmlElement] public TimeSpan TimeSpan { get; set; }
            [XmlElement] public BasicPropertyInfo BasicPropertyInfo { get; set; }
            [XmlArray] [XmlArrayItem(typeof(ServiceRPH))] public List<ServiceRPH> ServiceRPHs { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RoomType
        {
            [XmlAttribute] public string RoomTypeCode { get; set; }
            [XmlAttribute] public string NumberOfUnits { get; set; }
            [XmlAttribute] public string IsRoom { get; set; }
            [XmlElement] public RoomDescription RoomDescription { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RoomDescription
        {
            [XmlAttribute] public string Name { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RoomRate
        {
            [XmlAttribute] public string RoomTypeCode { get; set; }
            [XmlAttribute] public string NumberOfUnits { get; set; }
            [XmlAttribute] public string RatePlanCode { get; set; }
            [XmlElement] public RoomRateDescription RoomRateDescription { get; set; }
            [XmlElement] public Total Total { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RoomRateDescription
        {
            [XmlAttribute] public string Name { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Total
        {
            /// <summary>
            /// AmountAfterTax and DecimalPlaces stay as separate strings; combining them into a
            /// number is left to the caller.
            /// </summary>
            [XmlAttribute] public string AmountAfterTax { get; set; }
            [XmlAttribute] public string DecimalPlaces { get; set; }
            [XmlAttribute] public string CurrencyCode { get; set; }
            [XmlAttribute] public string AdditionalFeesExcludedIndicator { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class GuestCounts
        {
            [XmlAttribute] public string IsPerRoom { get; set; }
            /// <summary>
            /// A plain XmlElement on a list means no wrapper: each GuestCount element directly
            /// inside GuestCounts becomes one entry, so two GuestCount children give a two-item
            /// list.
            /// </summary>
            [XmlElement] public List<GuestCount> GuestCount { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class GuestCount
        {
            [XmlAttribute] public string Age { get; set; }
            [XmlAttribute] public string Count { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class TimeSpan
        {
            [XmlAttribute] public string Start { get; set; }
            [XmlAttribute] public string End { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class BasicPropertyInfo
        {
            [XmlAttribute] public string HotelCode { get; set; }
            [XmlAttribute] public string BrandCode { get; set; }
            [XmlAttribute] public string BrandName { get; set; }
            [XmlAttribute] public string ChainName { get; set; }
            [XmlAttribute] public string ChainCode { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class ServiceRPH
        {
            [XmlAttribute] public string RPH { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Service
        {
            /// <summary>
            /// ServiceRPH is an attribute here, while RoomStay.ServiceRPHs holds separate
            /// ServiceRPH elements with an RPH attribute; nothing in these classes links the two.
            /// </summary>
            [XmlAttribute] public string ServiceRPH { get; set; }
            [XmlAttribute] public string ServiceInventoryCode { get; set; }
            [XmlElement] public ServiceDetails ServiceDetails { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class ServiceDetails
        {
            [XmlArray] [XmlArrayItem(typeof(Fee))] public List<Fee> Fees { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Fee
        {
            [XmlAttribute] public string Amount { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class ResGuest
        {
            [XmlArray] [XmlArrayItem(typeof(ProfileInfo))] public List<ProfileInfo> Profiles { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class ProfileInfo
        {
            [XmlElement] public Profile Profile { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Profile
        {
            [XmlElement] public Customer Customer { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Customer
        {
            [XmlElement] public PersonName PersonName { get; set; }
            /// <summary>
            /// Repeated Telephone elements collect into this list directly, without a wrapper
            /// element, as GuestCount does.
            /// </summary>
            [XmlElement] public List<Telephone> Telephone { get; set; }
            [XmlElement] public Address Address { get; set; }
            [XmlElement] public string Email { get; set; }
            /// <summary>
            /// ContactPerson reuses Customer, so a contact can nest its own name, phones and
            /// address, and in turn another ContactPerson.
            /// </summary>
            [XmlElement] public Customer ContactPerson { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class PersonName
        {
            [XmlAttribute] public string NameType { get; set; }
            [XmlElement] public string GivenName { get; set; }
            [XmlElement] public string Surname { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Telephone
        {
            [XmlAttribute] public string PhoneNumber { get; set; }
            [XmlAttribute] public string PhoneTechType { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Address
        {
            [XmlElement] public string AddressLine { get; set; }
            [XmlElement] public string CityName { get; set; }
            [XmlElement] public string PostalCode { get; set; }
            [XmlElement] public CountryName CountryName { get; set; }
            [XmlElement] public CompanyName CompanyName { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class CountryName
        {
            [XmlAttribute] public string Code { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class CompanyName
        {
            [XmlAttribute] public string CompanyShortName { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class ResGlobalInfo
        {
            [XmlArray] [XmlArrayItem(typeof(Comment))] public List<Comment> Comments { get; set; }
            [XmlElement] public Guarantee Guarantee { get; set; }
            [XmlArray] [XmlArrayItem(typeof(HotelReservationID))] public List<HotelReservationID> HotelReservationIDs { get; set; }
            /// <summary>
            /// Profiles reuses ProfileInfo from ResGuest, so guest and global profiles deserialize
            /// into the same shape.
            /// </summary>
            [XmlArray] [XmlArrayItem(typeof(ProfileInfo))] public List<ProfileInfo> Profiles { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Comment
        {
            [XmlElement] public string Text { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Guarantee
        {
            [XmlAttribute] public string GuaranteeCode { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class HotelReservationID
        {
            /// <summary>
            /// Attribute names default to the property names because no AttributeName is given, so
            /// these underscored names must match the XML exactly.
            /// </summary>
            [XmlAttribute] public string ResID_Value { get; set; }
            [XmlAttribute] public string ResID_Date { get; set; }
            [XmlAttribute] public string ResID_Source { get; set; }
            [XmlAttribute] public string ResID_SourceContext { get; set; }
        }
    }
}
