/*
 * Builds the setRoomContingents XML payloads for the channel system, one form for availability
 * counts and one for restrictions. Each payload names a hotel and a room and holds a
 * contingentArray of outer item elements, one per date, and each of those contains inner item
 * elements that are key/value pairs. AvailabilitiesDTO and RestrictionsDTO declare the same shape
 * with separate nested types and differ only in the second pair of each date. Callers create
 * SetRoomContingents with the room mapping, set HotelId themselves, and then add one Item per date
 * before serializing.
 */
#region

using System.Xml.Serialization;

#endregion

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kurzmalweg;

/// <summary>
/// These nested types share their names with those in RestrictionsDTO but are distinct types, so an
/// Item from one cannot be added to the other's ContingentArray.
/// </summary>
public class AvailabilitiesDTO
{

    #region Methods

    [Serializable]
    [XmlRoot("setRoomContingents")]
    public class SetRoomContingents
    {
        public SetRoomContingents()
        {
            this.ContingentArray = new ContingentArray();
        }

        public SetRoomContingents(string mapping)
        {
            // Only the room id comes from the constructor. HotelId stays null until the caller
            // sets it, and XmlSerializer leaves out a null hotelId element.
            RoomId = mapping;

            this.ContingentArray = new ContingentArray();
        }

        #region Properties

        [XmlElement("hotelId")]
        public string HotelId
        {
            get;
            set;
        }

        [XmlElement("roomId")]
        public string RoomId
        {
            get;
            set;
        }

        [XmlElement("contingentArray")]
        public ContingentArray ContingentArray
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot("contingentArray")]
    public class ContingentArray
    {
        public ContingentArray()
        {
            Items = new List<Item>();
        }

        #region Properties

        /// <summary>
        /// The outer list and the pair list inside Item both use the element name "item", so the
        /// output nests item inside item, as contingentArray/item/item with key and value children.
        /// </summary>
        [XmlElement("item")]
        public List<Item> Items
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot("item")]
    public class Item
    {
        public Item()
        {
            Items = new List<ItemData>();
        }

        public Item(DateOnly date,
                    int      availability)
        {
            // The list order fixes the pair order, with Date first and then Contingent. For an
            // availability of 3, the second pair has key Contingent and value "3", and the date is
            // zero-padded yyyy-MM-dd.
            Items = new List<ItemData>
                    {
                        new ItemData("Date",
                                     date.ToString("yyyy-MM-dd")),
                        new ItemData("Contingent",
                                     availability.ToString())
                    };
        }

        #region Properties

        [XmlElement("item")]
        public List<ItemData> Items
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot("item")]
    public class ItemData
    {
        /// <summary>
        /// XmlSerializer requires this constructor, and Key and Value stay null until the
        /// serializer or the caller sets them.
        /// </summary>
        public ItemData() { }

        public ItemData(string key,
                        string value)
        {
            Key   = key;
            Value = value;
        }

        #region Properties

        [XmlElement("key")]
        public string Key
        {
            get;
            set;
        }

        [XmlElement("value")]
        public string Value
        {
            get;
            set;
        }

        #endregion
    }

    #endregion
}

public class RestrictionsDTO
{

    #region Methods

    [Serializable]
    [XmlRoot("setRoomContingents")]
    public class SetRoomContingents
    {
        public SetRoomContingents()
        {
            this.ContingentArray = new ContingentArray();
        }

        public SetRoomContingents(string mappingCode)
        {
            // As in the availability form, only the room id is set here and HotelId is left to the
            // caller.
            RoomId = mappingCode;

            this.ContingentArray = new ContingentArray();
        }

        #region Properties

        [XmlElement("hotelId")]
        public string HotelId
        {
            get;
            set;
        }

        [XmlElement("roomId")]
        public string RoomId
        {
            get;
            set;
        }

        [XmlElement("contingentArray")]
        public ContingentArray ContingentArray
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot("contingentArray")]
    public class ContingentArray
    {
        public ContingentArray()
        {
            Items = new List<Item>();
        }

        #region Properties

        [XmlElement("item")]
        public List<Item> Items
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot("item")]
    public class Item
    {
        public Item()
        {
            Items = new List<ItemData>();
        }

        public Item(string type,
                    DateOnly date,
                    string status)
        {
            // Unlike the availability Item, the second pair takes its key from the caller's type
            // string and its value from the status string, both passed through unchanged. This
            // lets each date in one payload carry a different restriction key.
            Items = new List<ItemData>
                    {
                        new ItemData("Date",
                                     date.ToString("yyyy-MM-dd")),
                        new ItemData(type,
                                     status)
                    };
        }

        #region Properties

        [XmlElement("item")]
        public List<ItemData> Items
        {
            get;
            set;
        }

        #endregion
    }

    [Serializable]
    [XmlRoot("item")]
    public class ItemData
    {
        public ItemData() { }

        public ItemData(string key,
                        string value)
        {
            Key   = key;
            Value = value;
        }

        #region Properties

        [XmlElement("key")]
        public string Key
        {
            get;
            set;
        }

        [XmlElement("value")]
        public string Value
        {
            get;
            set;
        }

        #endregion
    }

    #endregion
}
