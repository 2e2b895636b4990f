/*
 * Models JSON responses that list room and rate mappings, for System.Text.Json. Rooms.RoomMappings
 * and Rates.RateMappings are the roots, and each one's entity array holds Entity items with nested
 * detail objects and a _links.self.href. Rooms and Rates each declare their own types with the
 * same names (Entity, Links, Self), so code must qualify them, for example
 * MappingCodesDTO.Rooms.Entity. Number and bool fields are nullable, so a missing or null JSON
 * field stays null rather than turning into 0 or false.
 */
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia
{
    /// <summary>
    /// Holds no data and only groups the Rooms and Rates type families.
    /// </summary>
    public class MappingCodesDTO
    {
        public MappingCodesDTO()
        {
        }

        /// <summary>
        /// Every property here is bound through JsonPropertyName. System.Text.Json matches names
        /// case-sensitively by default, so "resourceId" would not bind to ResourceId without the
        /// attribute.
        /// </summary>
        public class Rooms
        {
            public class RoomMappings
            {
                /// <summary>
                /// A response without "entity" leaves this array null, not empty, so code that
                /// loops over it must check for null first.
                /// </summary>
                [JsonPropertyName("entity")]
                public Entity[] Entity { get; set; }
            }

            public class Entity
            {
                /// <summary>
                /// Under default options, a fractional number or a quoted string in resourceId
                /// throws JsonException, while null or a missing field gives null.
                /// </summary>
                [JsonPropertyName("resourceId")]
                public int? ResourceId { get; set; }

                [JsonPropertyName("partnerCode")]
                public string PartnerCode { get; set; }

                /// <summary>
                /// Name here is an object with a value field, unlike Rates.Entity.Name, which is a
                /// plain string. A bare JSON string at this position fails to deserialize.
                /// </summary>
                [JsonPropertyName("name")]
                public Name Name { get; set; }

                [JsonPropertyName("status")]
                public string Status { get; set; }

                /// <summary>
                /// Each age category pairs a category string with a nullable minimum age. A missing
                /// minAge stays null and does not become zero.
                /// </summary>
                [JsonPropertyName("ageCategories")]
                public Agecategory[] AgeCategories { get; set; }

                /// <summary>
                /// Bedrooms and living rooms use parallel but separate type chains, so their
                /// bedding cannot be handled through one shared type.
                /// </summary>
                [JsonPropertyName("bedrooms")]
                public Bedroom[] Bedrooms { get; set; }

                [JsonPropertyName("livingRooms")]
                public Livingroom[] LivingRooms { get; set; }

                /// <summary>
                /// The three occupancy counts are separate nullable values. Nothing here checks
                /// that adults plus children relate to total.
                /// </summary>
                [JsonPropertyName("maxOccupancy")]
                public Maxoccupancy MaxOccupancy { get; set; }

                /// <summary>
                /// Kept as raw strings, with no mapping to an enum, so any value the service sends
                /// is accepted.
                /// </summary>
                [JsonPropertyName("smokingPreferences")]
                public string[] SmokingPreferences { get; set; }

                /// <summary>
                /// The leading underscore in "_links" is why this name needs explicit mapping. The
                /// link object only carries self.href.
                /// </summary>
                [JsonPropertyName("_links")]
                public Links Links { get; set; }
            }

            public class Name
            {
                [JsonPropertyName("value")]
                public string Value { get; set; }
            }

            public class Maxoccupancy
            {
                [JsonPropertyName("total")]
                public int? Total { get; set; }

                [JsonPropertyName("adults")]
                public int? Adults { get; set; }

                [JsonPropertyName("children")]
                public int? Children { get; set; }
            }

            public class Links
            {
                [JsonPropertyName("self")]
                public Self Self { get; set; }
            }

            public class Self
            {
                [JsonPropertyName("href")]
                public string Href { get; set; }
            }

            public class Agecategory
            {
                [JsonPropertyName("category")]
                public string Category { get; set; }

                [JsonPropertyName("minAge")]
                public int? MinAge { get; set; }
            }

            /// <summary>
            /// Bedding nests two levels deep: bedrooms[].bedding[].option[], where each option
            /// gives quantity, type and size.
            /// </summary>
            public class Bedroom
            {
                [JsonPropertyName("count")]
                public int? Count { get; set; }

                [JsonPropertyName("bedding")]
                public Bedding[] Bedding { get; set; }
            }

            public class Bedding
            {
                [JsonPropertyName("option")]
                public Option[] Option { get; set; }
            }

            public class Option
            {
                [JsonPropertyName("quantity")]
                public int? Quantity { get; set; }

                [JsonPropertyName("type")]
                public string Type { get; set; }

                [JsonPropertyName("size")]
                public string Size { get; set; }
            }

            /// <summary>
            /// Uses Bedding1 and Option1, which have the same JSON shape as Bedding and Option but
            /// are distinct types. A living-room option has to be copied field by field before it
            /// can be used where an Option is expected.
            /// </summary>
            public class Livingroom
            {
                [JsonPropertyName("count")]
                public int? Count { get; set; }

                [JsonPropertyName("bedding")]
                public Bedding1[] Bedding { get; set; }
            }

            public class Bedding1
            {
                [JsonPropertyName("option")]
                public Option1[] Option { get; set; }
            }

            public class Option1
            {
                [JsonPropertyName("quantity")]
                public int? Quantity { get; set; }

                [JsonPropertyName("type")]
                public string Type { get; set; }

                [JsonPropertyName("size")]
                public string Size { get; set; }
            }

        }

        /// <summary>
        /// Rate entities nest their own Links and Self, separate from the Rooms ones even though
        /// the shape is the same.
        /// </summary>
        public class Rates
        {
            public class RateMappings
            {
                [JsonPropertyName("entity")]
                public Entity[] Entity { get; set; }
            }

            public class Entity
            {
                [JsonPropertyName("resourceId")]
                public int? ResourceId { get; set; }

                [JsonPropertyName("name")]
                public string Name { get; set; }

                /// <summary>
                /// Kept as a string, so the serializer passes values through without checking them.
                /// </summary>
                [JsonPropertyName("rateAcquisitionType")]
                public string RateAcquisitionType { get; set; }

                /// <summary>
                /// Each distribution rule links a partner code to a distribution model and a
                /// nullable compensation block.
                /// </summary>
                [JsonPropertyName("distributionRules")]
                public Distributionrule[] DistributionRules { get; set; }

                [JsonPropertyName("status")]
                public string Status { get; set; }

                [JsonPropertyName("type")]
                public string Type { get; set; }

                [JsonPropertyName("pricingModel")]
                public string PricingModel { get; set; }

                /// <summary>
                /// Under default options only JSON true, false or null bind to these bool? fields.
                /// A quoted "true" throws JsonException.
                /// </summary>
                [JsonPropertyName("taxInclusive")]
                public bool? TaxInclusive { get; set; }

                [JsonPropertyName("depositRequired")]
                public bool? DepositRequired { get; set; }

                /// <summary>
                /// System.Text.Json parses DateTime only from ISO 8601 text, so any other format
                /// throws. The book and travel date fields below are kept as strings and are never
                /// parsed.
                /// </summary>
                [JsonPropertyName("creationDateTime")]
                public DateTime? CreationDateTime { get; set; }

                [JsonPropertyName("lastUpdateDateTime")]
                public DateTime? LastUpdateDateTime { get; set; }

                [JsonPropertyName("cancelPolicy")]
                public Cancelpolicy CancelPolicy { get; set; }

                [JsonPropertyName("additionalGuestAmounts")]
                public Additionalguestamount[] AdditionalGuestAmounts { get; set; }

                [JsonPropertyName("serviceFeesPerStay")]
                public Servicefeesperstay[] ServiceFeesPerStay { get; set; }

                /// <summary>
                /// The length-of-stay and advance-booking limits stay null when absent, which keeps
                /// "no limit sent" apart from 0.
                /// </summary>
                [JsonPropertyName("minLOSDefault")]
                public int? MinLOSDefault { get; set; }

                [JsonPropertyName("maxLOSDefault")]
                public int? MaxLOSDefault { get; set; }

                [JsonPropertyName("minAdvBookDays")]
                public int? MinAdvBookDays { get; set; }

                [JsonPropertyName("maxAdvBookDays")]
                public int? MaxAdvBookDays { get; set; }

                /// <summary>
                /// These four dates stay as raw strings, so comparing or ordering them needs
                /// explicit parsing by the caller.
                /// </summary>
                [JsonPropertyName("bookDateStart")]
                public string BookDateStart { get; set; }

                [JsonPropertyName("bookDateEnd")]
                public string BookDateEnd { get; set; }

                [JsonPropertyName("travelDateStart")]
                public string TravelDateStart { get; set; }

                [JsonPropertyName("travelDateEnd")]
                public string TravelDateEnd { get; set; }

                [JsonPropertyName("mobileOnly")]
                public bool? MobileOnly { get; set; }

                [JsonPropertyName("_links")]
                public Links Links { get; set; }
            }

            public class Cancelpolicy
            {
                [JsonPropertyName("defaultPenalties")]
                public Defaultpenalty[] DefaultPenalties { get; set; }
            }

            public class Defaultpenalty
            {
                /// <summary>
                /// Deadline and Amount are int?, so a fractional JSON number in either throws
                /// JsonException. PerStayFee is a string and accepts any text.
                /// </summary>
                [JsonPropertyName("deadline")]
                public int? Deadline { get; set; }

                [JsonPropertyName("perStayFee")]
                public string PerStayFee { get; set; }

                [JsonPropertyName("amount")]
                public int? Amount { get; set; }
            }

            public class Links
            {
                [JsonPropertyName("self")]
                public Self Self { get; set; }
            }

            public class Self
            {
                [JsonPropertyName("href")]
                public string Href { get; set; }
            }

            public class Distributionrule
            {
                [JsonPropertyName("expediaId")]
                public string ExpediaId { get; set; }

                [JsonPropertyName("partnerCode")]
                public string PartnerCode { get; set; }

                [JsonPropertyName("distributionModel")]
                public string DistributionModel { get; set; }

                [JsonPropertyName("manageable")]
                public bool? Manageable { get; set; }

                [JsonPropertyName("compensation")]
                public Compensation Compensation { get; set; }
            }

            public class Compensation
            {
                /// <summary>
                /// Percent is a float and accepts fractions such as 15.5. MinAmount is an int and
                /// does not.
                /// </summary>
                [JsonPropertyName("percent")]
                public float? Percent { get; set; }

                [JsonPropertyName("minAmount")]
                public int? MinAmount { get; set; }
            }

            public class Additionalguestamount
            {
                /// <summary>
                /// Date bounds are strings, and amount is an int?, with the same fractional-number
                /// failure as the penalty amount.
                /// </summary>
                [JsonPropertyName("dateStart")]
                public string DateStart { get; set; }

                [JsonPropertyName("dateEnd")]
                public string DateEnd { get; set; }

                [JsonPropertyName("ageCategory")]
                public string AgeCategory { get; set; }

                [JsonPropertyName("amount")]
                public int? Amount { get; set; }
            }

            public class Servicefeesperstay
            {
                /// <summary>
                /// All three values are nullable. A fee may send a percent, an amount per stay, or
                /// both, and this type leaves the choice open.
                /// </summary>
                [JsonPropertyName("isTaxable")]
                public bool? IsTaxable { get; set; }

                [JsonPropertyName("percent")]
                public float? Percent { get; set; }

                [JsonPropertyName("amountPerStay")]
                public float? AmountPerStay { get; set; }
            }

        }
    }
}
