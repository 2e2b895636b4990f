using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.HrsDestinations
{
    /// <summary>
    /// A list of DTOs for the retrieval of Bookings in HRS.
    /// </summary>
    public class BookingsDTO
    {
        /// <summary>
        /// Represents the response structure for the Bookings request.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "booking_get_rs", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class Response
        {
            /// <summary>
            /// The total amount of records of the bookings of the hotel from which we want to retrieve data since the cut off dateTime.
            /// </summary>
            [XmlElement(ElementName = "total_records")]
            public string TotalRecords { get; set; }

            /// <summary>
            /// The first record of all the records of the bookings of the hotel from which we want to retrieve data since the cut off dateTime which we actually retrieved.
            /// </summary>
            [XmlElement(ElementName = "first_record")]
            public string FirstRecord { get; set; }

            /// <summary>
            /// The last record of all the records of the bookings of the hotel from which we want to retrieve data since the cut off dateTime which we actually retrieved.
            /// </summary>
            [XmlElement(ElementName = "last_record")]
            public string LastRecord { get; set; }

            /// <summary>
            /// The bookings of the hotel from which we want to retrieve data since the cut off dateTime.
            /// </summary>
            [XmlArray(ElementName = "bookings")]
            [XmlArrayItem(typeof(Booking), ElementName = "booking")]
            public List<Booking> Bookings { get; set; }
        }

        /// <summary>
        /// Represents the structure of a Child.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "child_item")]
        public class Child
        {
            /// <summary>
            /// The age of the Child.
            /// </summary>
            [XmlAttribute(AttributeName = "age")]
            public string Age { get; set; }

            /// <summary>
            /// The amount of Childs with the age listed above.
            /// </summary>
            [XmlAttribute(AttributeName = "count")]
            public string Count { get; set; }
        }

        /// <summary>
        /// Represents the structure of an AdditionalService.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "additional_service")]
        public class AdditionalService
        {
            /// <summary>
            /// The name of the Article for this AdditionalService.
            /// </summary>
            [XmlElement(ElementName = "as_name")]
            public string Name { get; set; }

            /// <summary>
            /// The amount of the Article.
            /// </summary>
            [XmlElement(ElementName = "as_count")]
            public string Count { get; set; }

            /// <summary>
            /// The price of the Article.
            /// </summary>
            [XmlElement(ElementName = "as_price")]
            public string Price { get; set; }

            /// <summary>
            /// The VAT of the Article.
            /// </summary>
            [XmlElement(ElementName = "as_vat")]
            public string Vat { get; set; }

            /// <summary>
            /// The Commission of the Article.
            /// </summary>
            [XmlElement(ElementName = "as_commission")]
            public string Commission { get; set; }

            /// <summary>
            /// The SplittingCommission of the Article.
            /// </summary>
            [XmlElement(ElementName = "as_splitting_commission")]
            public string SplittingCommission { get; set; }

            /// <summary>
            /// The Shortcut of the Article.
            /// </summary>
            [XmlIgnore]
            public string Shortcut { get; set; }

            /// <summary>
            /// The Shortcut of the Article wrapped inside of a CDATA.
            /// </summary>
            [XmlElement(ElementName = "as_shortcut")]
            public XmlCDataSection ShortcutCDATA
            {
                // XmlSerializer writes the as_shortcut element from this getter, so Shortcut goes
                // out as a CDATA section rather than escaped text. Each read builds a new
                // XmlDocument only to create the node, and the node is not kept.
                get => new XmlDocument().CreateCDataSection(Shortcut);
                // On reading, only the CDATA text is kept in Shortcut. If as_shortcut is absent,
                // the serializer does not call this setter, so Shortcut keeps its prior value.
                set => Shortcut = value.Value;
            }
        }

        /// <summary>
        /// Represents the structure of a Booking.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "bookings")]
        public class Booking
        {
            /// <summary>
            /// The Number of the Booking.
            /// </summary>
            [XmlAttribute(AttributeName = "number")]
            public string Number { get; set; }

            /// <summary>
            /// The BookingType of the Booking.
            /// </summary>
            [XmlElement(ElementName = "booking_type")]
            public string BookingType { get; set; }

            /// <summary>
            /// The ArrivalDay of the Booking.
            /// </summary>
            [XmlElement(ElementName = "arrival_day")]
            public string ArrivalDay { get; set; }

            /// <summary>
            /// The DepartureDay of the Booking.
            /// </summary>
            [XmlElement(ElementName = "departure_day")]
            public string DepartureDay { get; set; }

            /// <summary>
            /// The ArrivalTime of the Booking.
            /// </summary>
            [XmlElement(ElementName = "arrival_time")]
            public string ArrivalTime { get; set; }

            /// <summary>
            /// The BookingTime of the Booking.
            /// </summary>
            [XmlElement(ElementName = "booking_time")]
            public string BookingTime { get; set; }

            /// <summary>
            /// The Status of the Booking.
            /// </summary>
            [XmlIgnore]
            public string Status { get; set; }

            /// <summary>
            /// The Status of the Booking wrapped inside of a CDATA.
            /// </summary>
            [XmlElement(ElementName = "status")]
            public XmlCDataSection StatusCDATA
            {
                // Status is written through this CDATA wrapper rather than directly, because
                // Status itself carries XmlIgnore. A new XmlDocument is created on every get.
                get => new XmlDocument().CreateCDataSection(Status);
                // The unwrapped text goes back into Status. When the status element is missing,
                // this setter is not called and Status keeps its prior value.
                set => Status = value.Value;
            }

            /// <summary>
            /// The Number of Adults for the Booking.
            /// </summary>
            [XmlElement(ElementName = "adults")]
            public string Adults { get; set; }

            /// <summary>
            /// A list of Children for the Booking.
            /// </summary>
            [XmlArray(ElementName = "childs")]
            [XmlArrayItem(typeof(Child), ElementName = "child_item")]
            public List<Child> Children { get; set; }

            /// <summary>
            /// The Price of the Booking.
            /// </summary>
            [XmlElement(ElementName = "price")]
            public string Price { get; set; }

            /// <summary>
            /// The ExtraCharge of the Booking.
            /// </summary>
            [XmlElement(ElementName = "extra_charge")]
            public string ExtraCharge { get; set; }

            /// <summary>
            /// The Currency of the Booking.
            /// </summary>
            [XmlElement(ElementName = "currency")]
            public string Currency { get; set; }

            /// <summary>
            /// The Vat of the Booking.
            /// </summary>
            [XmlElement(ElementName = "vat")]
            public string Vat { get; set; }

            /// <summary>
            /// The Commission of the Booking.
            /// </summary>
            [XmlElement(ElementName = "commission")]
            public string Commission { get; set; }

            /// <summary>
            /// The CommissionVat of the Booking.
            /// </summary>
            [XmlElement(ElementName = "commission_vat")]
            public string CommissionVat { get; set; }

            /// <summary>
            /// The DownPayment of the Booking.
            /// </summary>
            [XmlElement(ElementName = "down_payment")]
            public string DownPayment { get; set; }

            /// <summary>
            /// The DownPaymentDay of the Booking.
            /// </summary>
            [XmlElement(ElementName = "down_payment_day")]
            public string DownPaymentDay { get; set; }

            /// <summary>
            /// The FinalPaymentDay of the Booking.
            /// </summary>
            [XmlElement(ElementName = "final_payment_day")]
            public string FinalPaymentDay { get; set; }

            /// <summary>
            /// The SystemFee of the Booking.
            /// </summary>
            [XmlElement(ElementName = "system_fee")]
            public string SystemFee { get; set; }

            /// <summary>
            /// The SystemFeeCurrency of the Booking.
            /// </summary>
            [XmlElement(ElementName = "system_fee_currency")]
            public string SystemFeeCurrency { get; set; }

            /// <summary>
            /// The RentalPrice of the Booking.
            /// </summary>
            [XmlElement(ElementName = "rental_price")]
            public string RentalPrice { get; set; }

            /// <summary>
            /// The Notes of the Booking.
            /// </summary>
            [XmlElement(ElementName = "notes")]
            public string Notes { get; set; }

            /// <summary>
            /// The SplittingCommission of the Booking.
            /// </summary>
            [XmlElement(ElementName = "splitting_commission")]
            public string SplittingCommission { get; set; }

            /// <summary>
            /// The OnSiteServices of the Booking.
            /// </summary>
            [XmlElement(ElementName = "on_site_services")]
            public string OnSiteServices { get; set; }

            /// <summary>
            /// The AdditionalServices of the Booking.
            /// </summary>
            [XmlArray(ElementName = "additional_services")]
            [XmlArrayItem(typeof(AdditionalService), ElementName = "additional_service")]
            public List<AdditionalService> AdditionalServices { get; set; }

            /// <summary>
            /// The BrokerFee of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_fee")]
            public string BrokerFee { get; set; }

            /// <summary>
            /// The BrokerId of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_id")]
            public string BrokerId { get; set; }

            /// <summary>
            /// The BrokerName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_name")]
            public string BrokerName { get; set; }

            /// <summary>
            /// The BrokerCityZip of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_city_zip")]
            public string BrokerCityZip { get; set; }

            /// <summary>
            /// The BrokerCityName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_city_name")]
            public string BrokerCityName { get; set; }

            /// <summary>
            /// The BrokerStreet of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_street")]
            public string BrokerStreet { get; set; }

            /// <summary>
            /// The BrokerPhone of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_phone")]
            public string BrokerPhone { get; set; }

            /// <summary>
            /// The BrokerFax of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_fax")]
            public string BrokerFax { get; set; }

            /// <summary>
            /// The BrokerEmail of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_email")]
            public string BrokerEmail { get; set; }

            /// <summary>
            /// The BrokerHomepage of the Booking.
            /// </summary>
            [XmlElement(ElementName = "broker_homepage")]
            public string BrokerHomepage { get; set; }

            /// <summary>
            /// The ObjectId of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_id")]
            public string ObjectId { get; set; }

            /// <summary>
            /// The ObjectName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_name")]
            public string ObjectName { get; set; }

            /// <summary>
            /// The ObjectCityZip of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_city_zip")]
            public string ObjectCityZip { get; set; }

            /// <summary>
            /// The ObjectCityName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_city_name")]
            public string ObjectCityName { get; set; }

            /// <summary>
            /// The ObjectStreet of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_street")]
            public string ObjectStreet { get; set; }

            /// <summary>
            /// The ObjectHomepage of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_homepage")]
            public string ObjectHomepage { get; set; }

            /// <summary>
            /// The ObjectPhone of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_phone")]
            public string ObjectPhone { get; set; }

            /// <summary>
            /// The ObjectFax of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_fax")]
            public string ObjectFax { get; set; }

            /// <summary>
            /// The ObjectEmail of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_email")]
            public string ObjectEmail { get; set; }

            /// <summary>
            /// The ObjectCommercial of the Booking.
            /// </summary>
            [XmlElement(ElementName = "object_commercial")]
            public string ObjectCommercial { get; set; }

            /// <summary>
            /// The CategoryId of the Booking.
            /// </summary>
            [XmlElement(ElementName = "category_id")]
            public string CategoryId { get; set; }

            /// <summary>
            /// The CategoryName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "category_name")]
            public string CategoryName { get; set; }

            /// <summary>
            /// The RoomId of the Booking.
            /// </summary>
            [XmlElement(ElementName = "room_id")]
            public string RoomId { get; set; }

            /// <summary>
            /// The RoomName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "room_name")]
            public string RoomName { get; set; }

            /// <summary>
            /// The PmDownPayment of the Booking.
            /// </summary>
            [XmlElement(ElementName = "pm_down_payment")]
            public string PmDownPayment { get; set; }

            /// <summary>
            /// The PmFinalPayment of the Booking.
            /// </summary>
            [XmlElement(ElementName = "pm_final_payment")]
            public string PmFinalPayment { get; set; }

            /// <summary>
            /// The PmInterimPayment of the Booking.
            /// </summary>
            [XmlElement(ElementName = "pm_interim_payment")]
            public string PmInterimPayment { get; set; }

            /// <summary>
            /// The PmRentalPrice of the Booking.
            /// </summary>
            [XmlElement(ElementName = "pm_rental_price")]
            public string PmRentalPrice { get; set; }

            /// <summary>
            /// The PmCancellationFee of the Booking.
            /// </summary>
            [XmlElement(ElementName = "pm_cancellation_fee")]
            public string PmCancellationFee { get; set; }

            /// <summary>
            /// The CustomerNumber of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_number")]
            public string CustomerNumber { get; set; }

            /// <summary>
            /// The CustomerLastName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_last_name")]
            public string CustomerLastName { get; set; }

            /// <summary>
            /// The CustomerFirstName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_first_name")]
            public string CustomerFirstName { get; set; }

            /// <summary>
            /// The CustomerSalutation of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_salutation")]
            public string CustomerSalutation { get; set; }

            /// <summary>
            /// The CustomerCountry of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_country")]
            public string CustomerCountry { get; set; }

            /// <summary>
            /// The CustomerCityZip of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_city_zip")]
            public string CustomerCityZip { get; set; }

            /// <summary>
            /// The CustomerCityName of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_city_name")]
            public string CustomerCityName { get; set; }

            /// <summary>
            /// The CustomerStreet of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_street")]
            public string CustomerStreet { get; set; }

            /// <summary>
            /// The CustomerPhone of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_phone")]
            public string CustomerPhone { get; set; }

            /// <summary>
            /// The CustomerFax of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_fax")]
            public string CustomerFax { get; set; }

            /// <summary>
            /// The CustomerEmail of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_email")]
            public string CustomerEmail { get; set; }

            /// <summary>
            /// The CustomerMobilePhone of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_mobile_phone")]
            public string CustomerMobilePhone { get; set; }

            /// <summary>
            /// The CustomerCompany of the Booking.
            /// </summary>
            [XmlElement(ElementName = "customer_company")]
            public string CustomerCompany { get; set; }

            /// <summary>
            /// The DataOwner of the Booking.
            /// </summary>
            [XmlElement(ElementName = "data_owner")]
            public string DataOwner { get; set; }

            /// <summary>
            /// The LastChange of the Booking.
            /// </summary>
            [XmlElement(ElementName = "last_change")]
            public string LastChange { get; set; }

            /// <summary>
            /// The CancellationDay of the Booking.
            /// </summary>
            [XmlElement(ElementName = "cancellation_day")]
            public string CancellationDay { get; set; }

            /// <summary>
            /// The Rate of the Booking.
            /// </summary>
            [XmlElement(ElementName = "rate")]
            public string Rate { get; set; }

            /// <summary>
            /// The CancellationReason of the Booking.
            /// </summary>
            [XmlElement(ElementName = "cancellation_reason")]
            public string CancellationReason { get; set; }

            /// <summary>
            /// The CancellationNote of the Booking.
            /// </summary>
            [XmlElement(ElementName = "cancellation_note")]
            public string CancellationNote { get; set; }
        }

        /// <summary>
        /// Represents the structure of a Request.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "booking_get_rq", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class Request
        {
            /// <summary>
            /// The Authentication of the Request.
            /// </summary>
            [XmlElement(ElementName = "authentication")]
            public Authentication Authentication { get; set; }

            /// <summary>
            /// The Filter of the Request.
            /// </summary>
            [XmlElement(ElementName = "filter")]
            public Filter Filter { get; set; }

            /// <summary>
            /// The BookingDataGet of the Request.
            /// </summary>
            [XmlElement(ElementName = "booking_data_get")]
            public BookingDataGet BookingDataGet { get; set; }

            /// <summary>
            /// Constructs a new Request object.
            /// </summary>
            public Request()
            {
            }

            /// <summary>
            /// Constructs a new Request object.
            /// </summary>
            /// <param name="company">The authentication company.</param>
            /// <param name="user">The authentication user.</param>
            /// <param name="password">The authentication password.</param>
            /// <param name="client">The login Client.</param>
            /// <param name="hotelId">The login HotelId.</param>
            /// <param name="dateTime">The TCAS.</param>
            public Request(string company, string user, string password, string client, string hotelId, DateTime dateTime)
            {
                // Only authentication and filter are filled here. BookingDataGet stays null, so
                // the serializer leaves out booking_data_get unless a caller sets it afterwards.
                Authentication = new Authentication(company, user, password);
                // client and hotelId are passed straight through as the tid attributes of the
                // single branch and the single object. dateTime becomes the last_change start.
                Filter = new Filter(client, hotelId, dateTime);
            }
        }

        /// <summary>
        /// Represents the structure of a Filter.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "filter")]
        public class Filter
        {
            /// <summary>
            /// The Branches to include in the Filter.
            /// </summary>
            [XmlArray(ElementName = "branches")]
            [XmlArrayItem(typeof(Branch), ElementName = "branch")]
            public List<Branch> Branches { get; set; }

            /// <summary>
            /// The Objects to include in the Filter.
            /// </summary>
            [XmlArray(ElementName = "objects")]
            [XmlArrayItem(typeof(Object), ElementName = "object")]
            public List<Object> Objects { get; set; }

            /// <summary>
            /// The LastChange of the Filter.
            /// </summary>
            [XmlElement(ElementName = "last_change")]
            public LastChange LastChange { get; set; }

            public Filter() { }

            /// <summary>
            /// Constructs a new Filter object.
            /// </summary>
            /// <param name="client">The client to include in the Filter.</param>
            /// <param name="hotelId">The hotelId to include in the Filter.</param>
            /// <param name="dateTime">The DateTime to include in the LastChange.</param>
            public Filter(string client, string hotelId, DateTime dateTime)
            {
                // The filter always holds exactly one branch. Within BookingsDTO, the names Branch
                // and Object refer to the nested classes, not to System.Object.
                Branches = new List<Branch>
                {
                    new Branch(client)
                };

                // The filter always holds exactly one object, namely the hotel identified by
                // hotelId.
                Objects = new List<Object>
                {
                    new Object(hotelId)
                };

                // The lower bound of the change window is formatted once, at construction. Later
                // changes to the caller's DateTime do not reach the request.
                LastChange = new LastChange(dateTime);
            }
        }

        /// <summary>
        /// Represents the structure of a Branch.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "branch")]
        public class Branch
        {
            /// <summary>
            /// The Client (Tid) of the branch.
            /// </summary>
            [XmlAttribute(AttributeName = "tid")]
            public string Client { get; set; }

            public Branch() { }

            /// <summary>
            /// Constructs a new Branch object.
            /// </summary>
            /// <param name="client">The client (Tid) of the Branch.</param>
            public Branch(string client)
            {
                // The value is written unchanged as the tid attribute of the branch. A null value
                // means the attribute is omitted.
                Client = client;
            }
        }

        /// <summary>
        /// Represents the structure of an Object (Hotel).
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "object")]
        public class Object
        {
            /// <summary>
            /// The HotelId (Tid) of the Object.
            /// </summary>
            [XmlAttribute(AttributeName = "tid")]
            public string HotelId { get; set; }

            public Object() { }

            /// <summary>
            /// Constructs a new Object.
            /// </summary>
            /// <param name="hotelId">The HotelId (Tid) of the Object.</param>
            public Object(string hotelId)
            {
                // The value is written unchanged as the tid attribute of the object. A null value
                // means the attribute is omitted.
                HotelId = hotelId;
            }
        }

        /// <summary>
        /// Represents the structure of a LastChange.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "last_change")]
        public class LastChange
        {
            /// <summary>
            /// The start of the LastChange.
            /// </summary>
            [XmlAttribute(AttributeName = "start")]
            public string Start { get; set; }

            public LastChange() { }

            /// <summary>
            /// Constructs a new LastChange.
            /// </summary>
            /// <param name="dateTime">The TCAS of the LastChange.</param>
            public LastChange(DateTime dateTime)
            {
                // The custom format drops fractional seconds, DateTimeKind and any UTC offset, so
                // the caller must already pass the time in the zone the channel expects. The ':'
                // specifier is replaced by the current culture's time separator.
                Start = dateTime.ToString("yyyy-MM-ddTHH:mm:ss");
            }
        }

        /// <summary>
        /// Represents the structure of a BookingDataGet.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "booking_data_get")]
        public class BookingDataGet
        {
            /// <summary>
            /// The Booking's booking_type flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "booking_type")]
            public string BookingType { get; set; } = "";

            /// <summary>
            /// The Booking's arrival_day flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "arrival_day")]
            public string ArrivalDay { get; set; } = "";

            /// <summary>
            /// The Booking's departure_day flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "departure_day")]
            public string DepartureDay { get; set; } = "";

            /// <summary>
            /// The Booking's arrival_time flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "arrival_time")]
            public string ArrivalTime { get; set; } = "";

            /// <summary>
            /// The Booking's booking_time flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "booking_time")]
            public string BookingTime { get; set; } = "";

            /// <summary>
            /// The Booking's status flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "status")]
            public string Status { get; set; } = "";

            /// <summary>
            /// The Booking's adults flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "adults")]
            public string Adults { get; set; } = "";

            /// <summary>
            /// The Booking's childs flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "childs")]
            public string Childs { get; set; } = "";

            /// <summary>
            /// The Booking's price flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "price")]
            public string Price { get; set; } = "";

            /// <summary>
            /// The Booking's extra_charge flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "extra_charge")]
            public string ExtraCharge { get; set; } = "";

            /// <summary>
            /// The Booking's currency flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "currency")]
            public string Currency { get; set; } = "";

            /// <summary>
            /// The Booking's vat flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "vat")]
            public string Vat { get; set; } = "";

            /// <summary>
            /// The Booking's commission flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "commission")]
            public string Commission { get; set; } = "";

            /// <summary>
            /// The Booking's commission_vat flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "commission_vat")]
            public string CommissionVat { get; set; } = "";

            /// <summary>
            /// The Booking's down_payment flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "down_payment")]
            public string DownPayment { get; set; } = "";

            /// <summary>
            /// The Booking's down_payment_day flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "down_payment_day")]
            public string DownPaymentDay { get; set; } = "";

            /// <summary>
            /// The Booking's final_payment_day flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "final_payment_day")]
            public string FinalPaymentDay { get; set; } = "";

            /// <summary>
            /// The Booking's system_fee flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "system_fee")]
            public string SystemFee { get; set; } = "";

            /// <summary>
            /// The Booking's system_fee_currency flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "system_fee_currency")]
            public string SystemFeeCurrency { get; set; } = "";

            /// <summary>
            /// The Booking's rental_price flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "rental_price")]
            public string RentalPrice { get; set; } = "";

            /// <summary>
            /// The Booking's notes flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "notes")]
            public string Notes { get; set; } = "";

            /// <summary>
            /// The Booking's splitting_commission flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "splitting_commission")]
            public string SplittingCommission { get; set; } = "";

            /// <summary>
            /// The Booking's on_site_services flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "on_site_services")]
            public string OnSiteServices { get; set; } = "";

            /// <summary>
            /// The Booking's additional_services flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "additional_services")]
            public string AdditionalServices { get; set; } = "";

            /// <summary>
            /// The Booking's broker_fee flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_fee")]
            public string BrokerFee { get; set; } = "";

            /// <summary>
            /// The Booking's broker_id flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_id")]
            public string BrokerId { get; set; } = "";

            /// <summary>
            /// The Booking's broker_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_name")]
            public string BrokerName { get; set; } = "";

            /// <summary>
            /// The Booking's broker_city_zip flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_city_zip")]
            public string BrokerCityZip { get; set; } = "";

            /// <summary>
            /// The Booking's broker_city_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_city_name")]
            public string BrokerCityName { get; set; } = "";

            /// <summary>
            /// The Booking's broker_street flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_street")]
            public string BrokerStreet { get; set; } = "";

            /// <summary>
            /// The Booking's broker_phone flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_phone")]
            public string BrokerPhone { get; set; } = "";

            /// <summary>
            /// The Booking's broker_fax flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_fax")]
            public string BrokerFax { get; set; } = "";

            /// <summary>
            /// The Booking's broker_email flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_email")]
            public string BrokerEmail { get; set; } = "";

            /// <summary>
            /// The Booking's broker_homepage flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "broker_homepage")]
            public string BrokerHomepage { get; set; } = "";

            /// <summary>
            /// The Booking's object_id flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_id")]
            public string ObjectId { get; set; } = "";

            /// <summary>
            /// The Booking's object_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_name")]
            public string ObjectName { get; set; } = "";

            /// <summary>
            /// The Booking's object_city_zip flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_city_zip")]
            public string ObjectCityZip { get; set; } = "";

            /// <summary>
            /// The Booking's object_city_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_city_name")]
            public string ObjectCityName { get; set; } = "";

            /// <summary>
            /// The Booking's object_street flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_street")]
            public string ObjectStreet { get; set; } = "";

            /// <summary>
            /// The Booking's object_homepage flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_homepage")]
            public string ObjectHomepage { get; set; } = "";

            /// <summary>
            /// The Booking's object_phone flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_phone")]
            public string ObjectPhone { get; set; } = "";

            /// <summary>
            /// The Booking's object_fax flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_fax")]
            public string ObjectFax { get; set; } = "";

            /// <summary>
            /// The Booking's object_email flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_email")]
            public string ObjectEmail { get; set; } = "";

            /// <summary>
            /// The Booking's object_commercial flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "object_commercial")]
            public string ObjectCommercial { get; set; } = "";

            /// <summary>
            /// The Booking's category_id flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "category_id")]
            public string CategoryId { get; set; } = "";

            /// <summary>
            /// The Booking's category_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "category_name")]
            public string CategoryName { get; set; } = "";

            /// <summary>
            /// The Booking's room_id flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "room_id")]
            public string RoomId { get; set; } = "";

            /// <summary>
            /// The Booking's room_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "room_name")]
            public string RoomName { get; set; } = "";

            /// <summary>
            /// The Booking's pm_down_payment flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "pm_down_payment")]
            public string PmDownPayment { get; set; } = "";

            /// <summary>
            /// The Booking's pm_final_payment flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "pm_final_payment")]
            public string PmFinalPayment { get; set; } = "";

            /// <summary>
            /// The Booking's pm_interim_payment flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "pm_interim_payment")]
            public string PmInterimPayment { get; set; } = "";

            /// <summary>
            /// The Booking's pm_rental_price flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "pm_rental_price")]
            public string PmRentalPrice { get; set; } = "";

            /// <summary>
            /// The Booking's pm_cancellation_fee flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "pm_cancellation_fee")]
            public string PmCancellationFee { get; set; } = "";

            /// <summary>
            /// The Booking's customer_number flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_number")]
            public string CustomerNumber { get; set; } = "";

            /// <summary>
            /// The Booking's customer_last_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_last_name")]
            public string CustomerLastName { get; set; } = "";

            /// <summary>
            /// The Booking's customer_first_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_first_name")]
            public string CustomerFirstName { get; set; } = "";

            /// <summary>
            /// The Booking's customer_salutation flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_salutation")]
            public string CustomerSalutation { get; set; } = "";

            /// <summary>
            /// The Booking's customer_country flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_country")]
            public string CustomerCountry { get; set; } = "";

            /// <summary>
            /// The Booking's customer_city_zip flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_city_zip")]
            public string CustomerCityZip { get; set; } = "";

            /// <summary>
            /// The Booking's customer_city_name flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_city_name")]
            public string CustomerCityName { get; set; } = "";

            /// <summary>
            /// The Booking's customer_street flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_street")]
            public string CustomerStreet { get; set; } = "";

            /// <summary>
            /// The Booking's customer_phone flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_phone")]
            public string CustomerPhone { get; set; } = "";

            /// <summary>
            /// The Booking's customer_fax flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_fax")]
            public string CustomerFax { get; set; } = "";

            /// <summary>
            /// The Booking's customer_email flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_email")]
            public string CustomerEmail { get; set; } = "";

            /// <summary>
            /// The Booking's customer_mobile_phone flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_mobile_phone")]
            public string CustomerMobilePhone { get; set; } = "";

            /// <summary>
            /// The Booking's customer_company flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "customer_company")]
            public string CustomerCompany { get; set; } = "";

            /// <summary>
            /// The Booking's data_owner flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "data_owner")]
            public string DataOwner { get; set; } = "";

            /// <summary>
            /// The Booking's last_change flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "last_change")]
            public string LastChange { get; set; } = "";

            /// <summary>
            /// The Booking's cancellation_day flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "cancellation_day")]
            public string CancellationDay { get; set; } = "";

            /// <summary>
            /// The Booking's rate flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "rate")]
            public string Rate { get; set; } = "";

            /// <summary>
            /// The Booking's cancellation_reason flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "cancellation_reason")]
            public string CancellationReason { get; set; } = "";

            /// <summary>
            /// The Booking's cancellation_note flag to be retreived.
            /// </summary>
            [XmlElement(ElementName = "cancellation_note")]
            public string CancellationNote { get; set; } = "";
        }
    }
}
