/*
 * Builds an XML transaction that describes one property's rooms and packages. The Transaction root
 * carries timestamp, id and partner attributes plus a PropertyDataSet that sets action to overlay
 * and names the property. It holds repeated RoomData and PackageData elements, which refer to each
 * other through AllowablePackageIDs and AllowableRoomIDs. Names, descriptions and captions are
 * lists of Text items, each carrying the text and its language as attributes. Constructors create
 * the lists and the Refundable object, and the caller adds the content.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Google
{
    public class PropertyDataDTO
    {
        /// <summary>
        /// Holds no data of its own and only groups the nested types.
        /// </summary>
        public PropertyDataDTO() { }

        [Serializable]
        [XmlRoot]
        public class Transaction
        {
            public Transaction()
            {
                PropertyDataSet = new PropertyDataSet();
            }

            public Transaction(string googleUsername, string hotelId)
            {
                // Unlike the two OTA requests, this uses the local clock, so zzz writes the
                // machine's own offset, for example +02:00, rather than +00:00.
                TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                // Same digit pattern as the OTA echo tokens, taken from the local clock.
                Id = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                PartnerId = googleUsername;
                // The username becomes the partner attribute, and the hotel id becomes the
                // Property element of the data set.
                PropertyDataSet = new PropertyDataSet(hotelId);
            }

            [XmlAttribute("timestamp")]
            public string TimeStamp { get; set; }

            [XmlAttribute("id")]
            public string Id { get; set; }

            [XmlAttribute("partner")]
            public string PartnerId { get; set; }

            [XmlElement]
            public PropertyDataSet PropertyDataSet { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class PropertyDataSet
        {
            public PropertyDataSet()
            {
                RoomData = new List<RoomData>();
                PackageData = new List<PackageData>();
            }

            public PropertyDataSet(string hotelId)
            {
                // Action is always "overlay" from this constructor, while the parameterless one
                // leaves it null and therefore left out.
                Action = "overlay";
                Property = hotelId;
                RoomData = new List<RoomData>();
                PackageData = new List<PackageData>();
            }

            [XmlAttribute("action")]
            public string Action { get; set; }

            [XmlElement]
            public string Property { get; set; }

            /// <summary>
            /// Rooms and packages are written as repeated &lt;RoomData&gt; and &lt;PackageData&gt;
            /// siblings, with no wrapper element.
            /// </summary>
            [XmlElement]
            public List<RoomData> RoomData { get; set; }

            [XmlElement]
            public List<PackageData> PackageData { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RoomData
        {
            public RoomData()
            {
                Name = new List<Text>();
                Description = new List<Text>();
            }

            /// <summary>
            /// The capacity comes first and the room id second. Both are strings, so passing them
            /// the other way round still compiles.
            /// </summary>
            public RoomData(string maxGuests, string mapping)
            {
                Capacity = maxGuests;
                RoomID = mapping;
                Name = new List<Text>();
                Description = new List<Text>();
            }

            [XmlElement]
            public string RoomID { get; set; }
            
            /// <summary>
            /// Without XmlArrayItem, each item is named after its type, giving &lt;Name&gt;&lt;Text
            /// text="..." language="..."/&gt;&lt;/Name&gt;. An empty but non-null list still writes
            /// an empty &lt;Name/&gt;.
            /// </summary>
            [XmlArray]
            public List<Text> Name { get;set; }

            [XmlArray]
            public List<Text> Description { get; set; }

            /// <summary>
            /// No constructor creates AllowablePackageIDs or PhotoURL, so they are left out until
            /// assigned.
            /// </summary>
            [XmlArray]
            [XmlArrayItem(typeof(AllowablePackageID))]
            public List<AllowablePackageID> AllowablePackageIDs { get; set; }

            [XmlElement]
            public string Capacity { get; set; }

            [XmlElement]
            public List<PhotoURL> PhotoURL { get; set; }

        }

        [Serializable]
        [XmlRoot]
        public class Text
        {
            public Text() { }

            public Text(string content, string language) 
            { 
                Content = content;
                Language = language;
            }

            /// <summary>
            /// The text is written as an attribute named "text", not as element content.
            /// </summary>
            [XmlAttribute("text")]
            public string Content { get; set; }

            [XmlAttribute("language")]
            public string Language { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class AllowablePackageID
        {
            /// <summary>
            /// XmlText writes the package id as the element's content:
            /// &lt;AllowablePackageID&gt;id&lt;/AllowablePackageID&gt;.
            /// </summary>
            [XmlText]
            public string Content { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class PhotoURL
        {
            /// <summary>
            /// Caption starts as an empty list, so a photo with no captions still writes an empty
            /// &lt;Caption/&gt;.
            /// </summary>
            public PhotoURL()
            {
                Caption = new List<Text>();
            }

            [XmlElement]
            public string URL { get; set; }

            [XmlArray]
            public List<Text> Caption { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class PackageData
        {
            /// <summary>
            /// Neither constructor creates Description, so it is left out until set. Refundable is
            /// always created, so an empty &lt;Refundable/&gt; is written even when none of its
            /// attributes are set.
            /// </summary>
            public PackageData()
            {
                Name = new List< Text>();
                AllowableRoomIDs = new List<AllowableRoomID>();
                Refundable = new Refundable();
            }

            public PackageData(string mapping)
            {
                PackageID = mapping;
                Name = new List<Text>();
                AllowableRoomIDs = new List<AllowableRoomID>();
                Refundable = new Refundable();
            }

            [XmlElement]
            public string PackageID { get; set; }

            [XmlArray]
            public List<Text> Name { get; set; }

            [XmlArray]
            public List<Text> Description { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(AllowableRoomID))]
            public List<AllowableRoomID> AllowableRoomIDs { get; set; }

            [XmlElement]
            public string Capacity { get; set; }

            [XmlElement]
            public List<PhotoURL> PhotoURL { get; set; }

            [XmlElement]
            public Refundable Refundable { get; set; }

            /// <summary>
            /// The included flags are plain strings. Each one stays out of the XML while it is
            /// null.
            /// </summary>
            [XmlElement]
            public string  BreakfastIncluded { get; set; }
            [XmlElement]
            public string InternetIncluded { get; set; }
            [XmlElement]
            public string  ParkingIncluded { get; set; }  
        }

        [Serializable]
        [XmlRoot]
        public class AllowableRoomID
        {
            public AllowableRoomID() {}
            /// <summary>
            /// Stores the given room id. It is written as element content in the same way as
            /// AllowablePackageID.
            /// </summary>
            public AllowableRoomID(string content)
            {
                Content = content;
            }

            [XmlText]
            public string Content { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Refundable 
        {
            /// <summary>
            /// All three attributes are strings written as assigned. Any attribute left null is
            /// left out.
            /// </summary>
            [XmlAttribute("available")]
            public string Available { get; set; }

            [XmlAttribute("refundable_until_days")]
            public string RefundableUntilDays { get; set; }

            [XmlAttribute("refundable_until_time")]
            public string RefundableUntilTime { get; set; }
        }

    }
}
