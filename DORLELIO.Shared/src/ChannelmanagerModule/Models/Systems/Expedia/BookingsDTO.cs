/*
 * Models an XML exchange for retrieving and confirming bookings. BookingRetrievalRQ sends
 * credentials, a hotel id and a ParamSet; BookingRetrievalRS returns a list of Booking elements;
 * BookingConfirmRQ reports confirmation numbers back. Both constructors of each request build
 * Authentication, Hotel and their child container, so a new request is never missing those parts,
 * and the parameterless ones are what XmlSerializer calls. Every booking value, including dates,
 * counts and amounts, is held as a string, so no parsing or range check happens during
 * deserialization and conversion is left to the code that reads them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    /// <summary>
    /// The outer class only groups the nested types.
    /// </summary>
    public class BookingsDTO
    {
        public BookingsDTO()
        {
        }

        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class BookingConfirmRQ
        {
            /// <summary>
            /// Called by XmlSerializer when reading, and leaves Username, Password and Id null
            /// until they are set.
            /// </summary>
            public BookingConfirmRQ()
            {
                Authentication = new Authentication();
                Hotel = new Hotel();
                BookingConfirmNumbers = new List<BookingConfirmNumber>();
            }

            /// <summary>
            /// Fills credentials and hotel id in one step; the list starts empty, so a request with
            /// no items added writes an empty BookingConfirmNumbers wrapper.
            /// </summary>
            public BookingConfirmRQ(string username, string password, string hotelId)
            {
                Authentication = new Authentication(username, password);
                Hotel = new Hotel(hotelId);
                BookingConfirmNumbers = new List<BookingConfirmNumber>();
            }

            [XmlElement]
            public Authentication Authentication { get; set; }
            [XmlElement]
            public Hotel Hotel { get; set; }
            /// <summary>
            /// Written as a BookingConfirmNumbers wrapper with one BookingConfirmNumber element per
            /// item.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(BookingConfirmNumber))]
            public List<BookingConfirmNumber> BookingConfirmNumbers { get; set; }
        }

        [Serializable]
        public class BookingConfirmNumber
        {
            /// <summary>
            /// The XML names are lower camel case and set explicitly here, so renaming the C#
            /// properties does not change the wire format.
            /// </summary>
            [XmlAttribute("bookingID")]
            public string BookingId { get; set; }

            [XmlAttribute("bookingType")]
            public string BookingType { get; set; }

            [XmlAttribute("confirmNumber")]
            public string ConfirmNumber { get; set; }

            /// <summary>
            /// Confirmation time is sent as whatever text is assigned; no date format is applied.
            /// </summary>
            [XmlAttribute("confirmTime")]
            public string ConfirmTime { get; set; }
        }

        [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
        [Serializable]
        public class BookingRetrievalRQ
        {
            public BookingRetrievalRQ()
            {
                Authentication = new Authentication();
                Hotel = new Hotel();
                // The ParamSet constructor sets NbDaysInPast to "1", so every new retrieval
                // request carries that value unless it is changed.
                ParamSet = new ParamSet();
            }

            public BookingRetrievalRQ(string username, string password, string hotelId)
            {
                Authentication = new Authentication(username, password);
                Hotel = new Hotel(hotelId);
                ParamSet = new ParamSet();
            }

            [XmlElement]
            public Authentication Authentication { get; set; }
            [XmlElement]
            public Hotel Hotel { get; set; }
            [XmlElement]
            public ParamSet ParamSet { get; set; }
        }

        [Serializable]
        public class Authentication
        {
            public Authentication()
            {
            }

            public Authentication(string username, string password)
            {
                Username = username;
                Password = password;
            }

            /// <summary>
            /// Credentials are written as plain attributes of the Authentication element.
            /// </summary>
            [XmlAttribute("username")]
            public string Username { get; set; }

            [XmlAttribute("password")]
            public string Password { get; set; }
        }

        [Serializable]
        public class Hotel
        {
            public Hotel()
            {
            }

            public Hotel(string hotelId)
            {
                Id = hotelId;
            }

            [XmlAttribute("id")]
            public string Id { get; set; }
        }

        [Serializable]
        public class ParamSet
        {
            public ParamSet()
            {
                // Also the value kept after deserialization when the XML has no NbDaysInPast
                // element, since XmlSerializer only overwrites properties it finds.
                NbDaysInPast = "1";
            }

            [XmlElement]
            public string NbDaysInPast { get; set; }
        }

        [Serializable]
        public class BookingRetrievalRS
        {

            /// <summary>
            /// Each returned booking is read from a Booking element inside a Bookings wrapper; if
            /// the wrapper is absent the list stays null.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(Booking))]
            public List<Booking> Bookings { get; set; }
        }

        [Serializable]
        public class Booking
        {

            /// <summary>
            /// Id, status and the other attributes stay raw strings; for example createDateTime is
            /// not turned into a DateTime here.
            /// </summary>
            [XmlAttribute("id")]
            public string Id { get; set; }

            [XmlAttribute("type")]
            public string Type { get; set; }

            [XmlAttribute("createDateTime")]
            public string CreateDateTime { get; set; }

            [XmlAttribute("source")]
            public string Source { get; set; }

            [XmlAttribute("status")]
            public string Status { get; set; }

            [XmlAttribute("confirmNumber")]
            public string ConfirmNumber { get; set; }

            /// <summary>
            /// Reuses the same Hotel type as the requests, so only its id attribute is read.
            /// </summary>
            [XmlElement]
            public Hotel Hotel { get; set; }

            [XmlElement]
            public RoomStay RoomStay { get; set; }

            [XmlElement]
            public PrimaryGuest PrimaryGuest { get; set; }

            [XmlElement]
            public RewardProgram RewardProgram { get; set; }

            /// <summary>
            /// Repeated SpecialRequest elements sit directly under Booking with no wrapper, each
            /// mapped to one list item.
            /// </summary>
            [XmlElement]
            public List<SpecialRequest> SpecialRequest { get; set; }
        }

        [Serializable]
        public class RoomStay
        {
            [XmlAttribute("roomTypeID")]
            public string RoomTypeId { get; set; }

            [XmlAttribute("ratePlanID")]
            public string RatePlanId { get; set; }

            [XmlElement]
            public StayDate StayDate { get; set; }

            [XmlElement]
            public GuestCount GuestCount { get; set; }

            /// <summary>
            /// Per-day rates come inside a PerDayRates wrapper, unlike SpecialRequest and Child,
            /// which repeat without one.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(PerDayRate))]
            public List<PerDayRate> PerDayRates { get; set; }

            [XmlElement]
            public Total Total { get; set; }

            /// <summary>
            /// BaseRateType and PaymentMethod are plain element text, while Payment and PaymentCard
            /// are elements carrying attributes.
            /// </summary>
            [XmlElement]
            public string BaseRateType { get; set; }

            [XmlElement]
            public string PaymentMethod { get; set; }

            [XmlElement]
            public Payment Payment { get; set; }

            [XmlElement]
            public PaymentCard PaymentCard { get; set; }
        }

        [Serializable]
        public class StayDate
        {
            [XmlAttribute("arrival")]
            public string Arrival { get; set; }

            [XmlAttribute("departure")]
            public string Departure { get; set; }
        }

        [Serializable]
        public class GuestCount
        {
            /// <summary>
            /// Adult and child counts are the attribute text; the Child list holds one entry per
            /// child element with its age, and nothing here ties the count to the list length.
            /// </summary>
            [XmlAttribute("adult")]
            public string Adults { get; set; }

            [XmlAttribute("child")]
            public string Children { get; set; }

            [XmlElement]
            public List<Child> Child { get; set; }
        }

        [Serializable]
        public class Child
        {
            [XmlAttribute("age")]
            public string Age { get; set; }
        }

        [Serializable]
        public class PerDayRate
        {
            /// <summary>
            /// The stayDate, baseRate and fee attributes are kept as text, so amounts arrive
            /// unrounded and in whatever format the XML uses.
            /// </summary>
            [XmlAttribute("stayDate")]
            public string StayDate { get; set; }

            [XmlAttribute("baseRate")]
            public string BaseRate { get; set; }

            [XmlAttribute("extraPersonFees")]
            public string ExtraPersonFees { get; set; }

            [XmlAttribute("hotelServiceFees")]
            public string HotelServiceFees { get; set; }

            [XmlAttribute("promoName")]
            public string PromoName { get; set; }
        }

        [Serializable]
        public class Total
        {
            /// <summary>
            /// The XML names are amountAfterTaxes and amountOfTaxes, plural, while the properties
            /// are singular.
            /// </summary>
            [XmlAttribute("amountAfterTaxes")]
            public string AmountAfterTax { get; set; }

            [XmlAttribute("amountOfTaxes")]
            public string AmountOfTax { get; set; }

            [XmlAttribute("currency")]
            public string CurrencyCode { get; set; }
        }

        [Serializable]
        public class Payment
        {
            [XmlAttribute("amount")]
            public string Amount { get; set; }

            [XmlAttribute("currencyCode")]
            public string CurrencyCode { get; set; }

            [XmlAttribute("model")]
            public string Model { get; set; }
        }

        [Serializable]
        public class PaymentCard
        {

            [XmlAttribute("cardCode")]
            public string CardCode { get; set; }

            [XmlAttribute("cardNumber")]
            public string CardNumber { get; set; }

            [XmlAttribute("seriesCode")]
            public string SeriesCode { get; set; }

            [XmlAttribute("expireDate")]
            public string ExpireDate { get; set; }

            [XmlAttribute("cardActivation")]
            public string CardActivation { get; set; }

            /// <summary>
            /// Holder details are attributes of a nested CardHolder element, not of PaymentCard
            /// itself.
            /// </summary>
            [XmlElement]
            public CardHolder CardHolder { get; set; }
        }

        [Serializable]
        public class CardHolder
        {
            [XmlAttribute("name")]
            public string Name { get; set; }
            [XmlAttribute("address")]
            public string Address { get; set; }
            [XmlAttribute("city")]
            public string City { get; set; }
            [XmlAttribute("stateProv")]
            public string StateProv { get; set; }
            [XmlAttribute("country")]
            public string Country { get; set; }
            [XmlAttribute("postalCode")]
            public string PostalCode { get; set; }
        }

        [Serializable]
        public class PrimaryGuest
        {
            [XmlElement]
            public Name Name { get; set; }
            [XmlElement]
            public Phone Phone { get; set; }
            /// <summary>
            /// Email is element text, whereas Name and Phone are elements carrying attributes.
            /// </summary>
            [XmlElement]
            public string Email { get; set; }
        }

        [Serializable]
        public class Name
        {
            /// <summary>
            /// A missing attribute deserializes as null, so an absent middle name leaves MiddleName
            /// null rather than empty.
            /// </summary>
            [XmlAttribute("givenName")]
            public string GivenName { get; set; }


            [XmlAttribute("middleName")]
            public string MiddleName { get; set; }


            [XmlAttribute("surname")]
            public string Surname { get; set; }
        }

        [Serializable]
        public class Phone
        {
            [XmlAttribute("countryCode")]
            public string CountryCode { get; set; }

            [XmlAttribute("cityAreaCode")]
            public string CityAreaCode { get; set; }

            [XmlAttribute("number")]
            public string Number { get; set; }

            /// <summary>
            /// Phone parts stay separate strings; joining them into one number is left to whoever
            /// reads them.
            /// </summary>
            [XmlAttribute("extension")]
            public string Extension { get; set; }
        }

        [Serializable]
        public class RewardProgram
        {
            [XmlAttribute("code")]
            public string Code { get; set; }

            [XmlAttribute("number")]
            public string Number { get; set; }
        }

        [Serializable]
        public class SpecialRequest
        {
            [XmlAttribute("code")]
            public string Code { get; set; }

            /// <summary>
            /// The element's text content, with code as an attribute on the same element.
            /// </summary>
            [XmlText]
            public string Text { get; set; }
        }
    }
}
