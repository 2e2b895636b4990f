using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.HrsDestinations
{
    /// <summary>
    /// A list of DTOs for the retrieval of Mapping Codes in HRS for Room Categories and Articles.
    /// </summary>
    public class MappingCodesDTO
    {
        /// <summary>
        /// Represents the structure of a Hotel Articles Requests.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "hotel_additional_services_get_rq", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class HotelArticlesRequest
        {
            /// <summary>
            /// The Authentication of the HotelArticlesRequest.
            /// </summary>
            [XmlElement(ElementName = "authentication")]
            public Authentication Authentication { get; set; }

            /// <summary>
            /// The Hotel-ID of the HotelArticlesRequest.
            /// </summary>
            [XmlElement(ElementName = "hotel_id")]
            public string HotelId { get; set; }

            /// <summary>
            /// The HotelAdditionalServices of the HotelArticlesRequest.
            /// </summary>
            [XmlElement(ElementName = "hotel_additional_services")]
            public string HotelAdditionalServices { get; set; }

            /// <summary>
            /// Constructs a new HotelArticlesRequest.
            /// </summary>
            public HotelArticlesRequest()
            {
            }

            /// <summary>
            /// Constructs a new HotelArticlesRequest.
            /// </summary>
            /// <param name="company">The authentication company.</param>
            /// <param name="user">The authentication user.</param>
            /// <param name="password">The authentication password.</param>
            /// <param name="hotelId">The login HotelId.</param>
            public HotelArticlesRequest(string company, string user, string password, string hotelId)
            {
                // The credentials are wrapped once into the authentication element shared by every
                // request type in this namespace.
                Authentication = new Authentication(company, user, password);
                // hotel_id is sent as a child element here, whereas the booking filter sends the
                // hotel as a tid attribute.
                HotelId = hotelId;
                // An empty string, rather than null, makes the serializer emit an empty
                // hotel_additional_services element. A null value would drop the element entirely.
                HotelAdditionalServices = "";
            }
        }

        /// <summary>
        /// Represents the structure of a Hotel Articles Response.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "hotel_additional_services_get_rs", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class HotelArticlesResponse
        {
            /// <summary>
            /// A collection of the Hotel Articles of the HotelArticlesResponse.
            /// </summary>
            [XmlArray(ElementName = "hotel_additional_services")]
            [XmlArrayItem(typeof(HotelArticle), ElementName = "hotel_additional_service")]
            public List<HotelArticle> AdditionalServices { get; set; }
        }

        /// <summary>
        /// Represents the structure of a HotelArticle.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "hotel_additional_service", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class HotelArticle
        {
            /// <summary>
            /// The Id of the HotelArticle.
            /// </summary>
            [XmlAttribute(AttributeName = "tid")]
            public string Id { get; set; }

            /// <summary>
            /// The Name of the HotelArticle.
            /// </summary>
            [XmlElement(ElementName = "name")]
            public string Name { get; set; }

            /// <summary>
            /// The Price of the HotelArticle.
            /// </summary>
            [XmlElement(ElementName = "price")]
            public string Price { get; set; }

            /// <summary>
            /// The Type of the HotelArticle.
            /// </summary>
            [XmlElement(ElementName = "type")]
            public string Type { get; set; }

            /// <summary>
            /// The Inclusive of the HotelArticle.
            /// </summary>
            [XmlElement(ElementName = "inclusive")]
            public string Inclusive { get; set; }

            /// <summary>
            /// The VatId of the HotelArticle.
            /// </summary>
            [XmlElement(ElementName = "vat_id")]
            public string Vat { get; set; }
        }

        /// <summary>
        /// Represents the structure of a Hotel Room Categories Request.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "hotel_room_category_get_rq", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class HotelRoomCategoriesRequest
        {
            /// <summary>
            /// The Authentication of the HotelRoomCategoryRequest.
            /// </summary>
            [XmlElement(ElementName = "authentication")]
            public Authentication Authentication { get; set; }

            /// <summary>
            /// The Branch-ID (Client) of the HotelRoomCategoriesRequest.
            /// </summary>
            [XmlElement(ElementName = "branch_id")]
            public string BranchId { get; set; }

            /// <summary>
            /// The Hotel-ID of the HotelRoomCategoriesRequest.
            /// </summary>
            [XmlElement(ElementName = "hotel_id")]
            public string HotelId { get; set; }

            /// <summary>
            /// The RoomCategories of the HotelRoomCategoriesRequest.
            /// </summary>
            [XmlElement(ElementName = "hotel_room_categories")]
            public string RoomCategories { get; set; }


            /// <summary>
            /// The RoomCategoriesData of the HotelRoomCategoriesRequest.
            /// </summary>
            [XmlElement(ElementName = "hotel_room_category_data_get")]
            public string RoomCategoriesData { get; set; }

            /// <summary>
            /// Constructs a new HotelRoomCategoriesRequest.
            /// </summary>
            public HotelRoomCategoriesRequest()
            {
            }

            /// <summary>
            /// Constructs a new HotelRoomCategoriesRequest.
            /// </summary>
            /// <param name="company">The authentication company.</param>
            /// <param name="user">The authentication user.</param>
            /// <param name="password">The authentication password.</param>
            /// <param name="client">The login Client.</param>
            /// <param name="hotelId">The login HotelId.</param>
            public HotelRoomCategoriesRequest(string company, string user, string password, string client, string hotelId)
            {
                // The same authentication structure is used as in the booking and article
                // requests.
                Authentication = new Authentication(company, user, password);
                // The client value used as the branch tid in the booking filter is sent here as a
                // branch_id element.
                BranchId = client;
                // hotel_id is sent as a plain element holding the caller's value unchanged.
                HotelId = hotelId;
                // The value is set to an empty string so that hotel_room_categories appears as an
                // empty element. Leaving it null would omit the element.
                RoomCategories = "";
                // The same applies here: an empty string keeps hotel_room_category_data_get
                // present in the XML, while null would remove it.
                RoomCategoriesData = "";
            }
        }

        /// <summary>
        /// Represents the structure of a Hotel Room Categories Response.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "hotel_room_category_get_rs", Namespace = "https://zimmer.im-web.de/Schnittstellen/xmlschema")]
        public class HotelRoomCategoriesResponse
        {
            /// <summary>
            /// A collection of the Hotel Room Categories of the HotelRoomCategoriesResponse.
            /// </summary>
            [XmlArray(ElementName = "hotel_room_categories")]
            [XmlArrayItem(typeof(HotelRoomCategory), ElementName = "hotel_room_category")]
            public List<HotelRoomCategory> HotelRoomCategories { get; set; }
        }

        /// <summary>
        /// Represents the structure of a Hotel Room Category.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "hotel_room_category")]
        public class HotelRoomCategory
        {
            /// <summary>
            /// The Id of the Hotel Room Category.
            /// </summary>
            [XmlAttribute(AttributeName = "tid")]
            public string Id { get; set; }

            /// <summary>
            /// The Name of the Hotel Room Category.
            /// </summary>
            [XmlElement(ElementName = "name")]
            public string Name { get; set; }

            /// <summary>
            /// The OccupancyMin of the Hotel Room Category.
            /// </summary>
            [XmlElement(ElementName = "persons_min")]
            public string OccupancyMin { get; set; }

            /// <summary>
            /// The OccupancyStdFrom of the Hotel Room Category. To be used when building Rates.
            /// </summary>
            [XmlElement(ElementName = "persons_from")]
            public string OccupancyStdFrom { get; set; }

            /// <summary>
            /// The OccupancyStdTo of the Hotel Room Category. To be used when building Rates.
            /// </summary>
            [XmlElement(ElementName = "persons_to")]
            public string OccupancyStdTo { get; set; }

            /// <summary>
            /// The OccupancyMax of the Hotel Room Category.
            /// </summary>
            [XmlElement(ElementName = "persons_max")]
            public string OccupancyMax { get; set; }
        }
    }
}
