/*
 * Maps an XML response that lists a provider's services and their products onto objects for
 * XmlSerializer to deserialize. Mappings is the root and names the document element explicitly. It
 * nests a MappingResult, then one ServiceProvider, then a list of Service, each with a list of
 * Product. Nearly all values are nullable strings, so absent attributes read as null rather than
 * failing, and callers must parse flags and numbers themselves.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Feratel;

public class MappingCodesDTO
{
    public MappingCodesDTO() { }

    [Serializable, XmlRoot("FeratelDsiRS")]
    public class Mappings
    {
        /// <summary>
        /// This property has no XML attribute, so it maps to a child element with the same name as
        /// the property.
        /// </summary>
        public MappingResult MappingResult { get; set; }
    }


    [Serializable, XmlRoot]
    public class MappingResult
    {
        [XmlElement] public ServiceProvider ServiceProvider { get; set; }
    }

    [Serializable, XmlRoot]
    public class ServiceProvider
    {
        /// <summary>
        /// Attributes without an explicit name match the property name exactly, including case.
        /// </summary>
        [XmlAttribute] public String? HotelCode { get; set; }
        [XmlAttribute] public String? Name { get; set; }
        [XmlAttribute] public String? DBCode { get; set; }
        [XmlAttribute] public String? AddressName { get; set; }
        [XmlAttribute] public String? Address1 { get; set; }
        [XmlAttribute] public String? ZipCode { get; set; }
        [XmlAttribute] public String? City { get; set; }
        [XmlAttribute] public String? Email { get; set; }
        [XmlAttribute] public String? Organisation { get; set; }
        [XmlAttribute] public String? Active { get; set; }
        [XmlAttribute] public String? CheckAvailabilityChange { get; set; }
        [XmlAttribute] public String? AvailabilityChangeDays { get; set; }

        [XmlAttribute] public String? UseIndividualPaymentCancellationPolicy { get; set; }

        /// <summary>
        /// Repeated Service elements under the provider are collected into this list without a
        /// wrapper element.
        /// </summary>
        [XmlElement] public List<Service> Service { get; set; }

    }

    [Serializable, XmlRoot]
    public class Service
    {
        [XmlAttribute] public String? MappingCode { get; set; }
        [XmlAttribute] public String? Name { get; set; }
        [XmlAttribute] public String? Type { get; set; }
        [XmlAttribute] public String? Active { get; set; }
        [XmlAttribute] public String? UseAvailability { get; set; }
        [XmlElement] public List<Product>? Product { get; set; }
    }

    [Serializable, XmlRoot]
    public class Product
    {
        [XmlAttribute] public String? MappingCode { get; set; }
        [XmlAttribute] public String? Name { get; set; }
        /// <summary>
        /// Unlike the other flags, Active is typed bool, so the attribute must hold a valid XML
        /// boolean such as true, false, 1 or 0, or deserialization fails.
        /// </summary>
        [XmlAttribute] public Boolean Active { get; set; }
        [XmlAttribute] public String? MinOccupancy { get; set; }
        [XmlAttribute] public String? MaxOccupancy { get; set; }
        [XmlAttribute] public String? StandardOccupancy { get; set; }
        [XmlAttribute] public String? PriceRule { get; set; }
        [XmlAttribute] public String? Nights { get; set; }
        [XmlAttribute] public String? StandardMealCode { get; set; }
        [XmlAttribute] public String? UseMinStayOnlyFromArrivalDay { get; set; }

    }
}
