/*
 * Defines the XML shapes XmlSerializer uses to request an inventory of mapping codes and to read
 * the reply. InventoryRequest is built with a property id and the current time. InventoryResponse
 * lists add-ons, channels, ranges, rates, rooms and room requests, all as the same element shape,
 * and rooms additionally nest their own rates.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Dirs21;

public class MappingCodesDTO
{
    public MappingCodesDTO() { }
    
    [XmlRoot]
    [Serializable]
    public class InventoryRequest
    {
        public InventoryRequest() {}

        public InventoryRequest(string propertyId)
        {
            // Kept as a DateTime, so XmlSerializer writes it in xs:dateTime form with the local
            // offset, unlike the fixed-format strings in BookingsDTO.
            DateTime = System.DateTime.Now;
            PropertyId = propertyId;
        }

        [XmlAttribute] public DateTime DateTime { get; set; }
        [XmlAttribute("Property_id")] public string PropertyId { get; set; }
    }

    [XmlRoot]
    [Serializable]
    public class InventoryResponse
    {
        [XmlArray]
        [XmlArrayItem(typeof(Dirs21MappingElement), ElementName = "AddOn")]
        public List<Dirs21MappingElement> AddOns { get; set; }

        [XmlArray]
        [XmlArrayItem(typeof(Dirs21MappingElement), ElementName = "Channel")]
        public List<Dirs21MappingElement> Channels { get; set; }

        /// <summary>
        /// The list is wrapped in a Children element, but each item is read from a Range element.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(typeof(Dirs21MappingElement), ElementName = "Range")]
        public List<Dirs21MappingElement> Children { get; set; }
        
        [XmlArray]
        [XmlArrayItem(typeof(Dirs21MappingElement), ElementName = "Rate")]
        public List<Dirs21MappingElement> Rates { get; set; }

        [XmlArray]
        [XmlArrayItem(typeof(Dirs21MappingRoom), ElementName = "Room")]
        public List<Dirs21MappingRoom> Rooms { get; set; }

        [XmlArray]
        [XmlArrayItem(typeof(Dirs21MappingElement), ElementName = "RoomRequest")]
        public List<Dirs21MappingElement> RoomRequests { get; set; }

        [XmlElement] public Dirs21MappingElement Property { get; set; }
    }

    /// <summary>
    /// It extends the shared element with its own wrapped Rates. The response declares this type as
    /// the Room item type, so no xsi:type attribute is needed.
    /// </summary>
    [Serializable]
    public class Dirs21MappingRoom : Dirs21MappingElement
    {
        [XmlArray]
        [XmlArrayItem(typeof(Dirs21MappingElement), ElementName = "Rate")]
        public List<Dirs21MappingElement> Rates { get; set; }
    }

    /// <summary>
    /// A single shape serves every list. Attributes that a given element does not carry stay null,
    /// 0 or false, and numeric attributes that are present must parse as integers.
    /// </summary>
    [Serializable]
    public class Dirs21MappingElement
    {
        [XmlAttribute("_id")] public long Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Code { get; set; }
        [XmlAttribute] public string Type { get; set; }
        [XmlAttribute] public string Url { get; set; }
        [XmlAttribute] public string AgeMax { get; set; }
        [XmlAttribute] public string AgeMin { get; set; }
        [XmlAttribute] public string Description { get; set; }
        [XmlAttribute] public bool IsPackage { get; set; }

        [XmlAttribute] public int DefaultOccupancy { get; set; }
        
        [XmlAttribute] public int MaxOccupancy { get; set; }
        
        [XmlAttribute] public int MinOccupancy { get; set; }
    }
}
