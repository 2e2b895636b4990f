using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Booking;

/// <summary>
/// MappingCodesDTO
/// </summary>
public class MappingCodesDTO
{
    /// <summary>
    /// The outer class only groups the nested XML types; it carries no state, and serializing it
    /// directly produces an empty element.
    /// </summary>
    public MappingCodesDTO()
    {
    }

    /// <summary>
    /// Request
    /// </summary>
    [Serializable]
    [XmlRoot("request")]
    public class Request
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to deserialize a request; removing it
        /// breaks reading.
        /// </summary>
        public Request()
        {


        }

        /// <summary>
        /// Request
        /// </summary>
        public Request(string username, string password, string hotelId)
        {
            // The values are stored as given, with no check, so a null argument simply leaves that
            // element out of the serialized request.
            Username = username;
            Password = password;
            HotelId = hotelId;
        }

        /// <summary>
        /// Username
        /// </summary>
        [XmlElement("username")]
        public string Username { get; set; }
        /// <summary>
        /// Password
        /// </summary>
        [XmlElement("password")]
        public string Password { get; set; }
        /// <summary>
        /// HotelID
        /// </summary>
        [XmlElement("hotel_id")]
        public string HotelId { get; set; }


    }

    /// <summary>
    /// Roomrates
    /// </summary>
    [Serializable]
    [XmlRoot("roomrates")]
    public class RoomRates
    {
        /// <summary>
        /// Rooms
        /// </summary>
        [XmlArray("rooms")]
        [XmlArrayItem(typeof(Room), ElementName = "room")]
        public List<Room> Rooms { get; set; } = null!;
    }

    /// <summary>
    /// Room
    /// </summary>
    [Serializable]
    [XmlRoot("room")]
    public class Room
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public string Id { get; set; } = null!;
        /// <summary>
        /// Hotel ID
        /// </summary>
        [XmlAttribute("hotel_id")]
        public string HotelId { get; set; } = null!;
        /// <summary>
        /// Hotel Name
        /// </summary>
        [XmlAttribute("hotel_name")]
        public string HotelName { get; set; } = null!;
        /// <summary>
        /// Room Name
        /// </summary>
        [XmlAttribute("room_name")]
        public string RoomName { get; set; } = null!;
        /// <summary>
        /// Rates
        /// </summary>
        [XmlArray("rates")]
        [XmlArrayItem(typeof(Rate), ElementName = "rate")]
        public List<Rate> Rates { get; set; } = null!;
    }

    /// <summary>
    /// RateModel
    /// </summary>
    [Serializable]
    [XmlRoot("rate")]
    public class Rate
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public string Id { get; set; } = null!;
        /// <summary>
        /// Max Persons
        /// </summary>
        [XmlAttribute("max_persons")]
        public string MaxPersons { get; set; } = null!;
        /// <summary>
        /// Policy
        /// </summary>
        [XmlAttribute("policy")]
        public string Policy { get; set; } = null!;
        /// <summary>
        /// Policy ID
        /// </summary>
        [XmlAttribute("policy_id")]
        public string PolicyId { get; set; } = null!;

        /// <summary>
        /// Rate Name
        /// </summary>
        [XmlAttribute("rate_name")]
        public string RateName { get; set; } = null!;
    }
}
