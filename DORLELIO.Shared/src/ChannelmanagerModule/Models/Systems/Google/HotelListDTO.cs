/*
 * Describes an XML listings feed with a lowercase root <listings>, an optional <language>, and
 * repeated <listing> entries. Each Listing carries id, name, address, country, coordinates,
 * phones, category and a Content block, and the Order values fix the sequence of those elements.
 * Content groups text, reviews, attributes and an image, and the Date type is shared by texts and
 * reviews. Constructors only create empty containers, so the caller assigns every value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Google
{
    /// <summary>
    /// Holds no data of its own and only groups the nested listing types.
    /// </summary>
    public class HotelListDTO
    {
        public HotelListDTO()
        { }


        [Serializable]
        [XmlRoot("listings")]
        public class Listings
        {
            [XmlElement("language")]
            public string Language { get; set; }

            [XmlElement("listing")]
            public List<Listing> Listing { get; set; }

        }

        [Serializable]
        [XmlRoot("listing")]
        public class Listing
        {
            /// <summary>
            /// A Listing left untouched still writes an empty &lt;address/&gt;, because Address is
            /// always created. Content starts null and is left out.
            /// </summary>
            public Listing()
            {
                Address = new Address(); 
                Phone = new List<Phone>();
            }

            /// <summary>
            /// XmlSerializer requires an Order on every serialized element of a type once any
            /// element has one. The output order is id, name, address, country, latitude,
            /// longitude, phone, category, content, whatever the declaration order. A new element
            /// therefore needs its own Order.
            /// </summary>
            [XmlElement("id", Order = 1)]
            public string Id { get; set; }

            [XmlElement("name", Order = 2)]
            public string Name { get; set; }

            [XmlElement("country", Order = 4)]
            public string Country { get; set; }

            /// <summary>
            /// Coordinates are plain strings and are written exactly as assigned, with no numeric
            /// formatting here.
            /// </summary>
            [XmlElement("latitude", Order = 5)]
            public string Latitude { get; set; }

            [XmlElement("longitude", Order = 6)]
            public string Longitude { get; set; }

            [XmlElement("category", Order = 8)]
            public string Category { get; set; }

            [XmlElement("address", Order = 3)]
            public Address Address { get; set; }

            /// <summary>
            /// Each Phone becomes a sibling &lt;phone&gt; element, with no wrapper element.
            /// </summary>
            [XmlElement("phone", Order = 7)]
            public List<Phone> Phone { get; set; }

            [XmlElement("content", Order = 9)]
            public Content Content { get; set; }

        }

        [Serializable]
        [XmlRoot("address")]
        public class Address
        {
            public Address()
            {
                Components = new List<Component>();
            }

            [XmlAttribute("format")]
            public string Format { get; set; }

            [XmlElement("component")]
            public List<Component> Components { get; set; }
        }


        [Serializable]
        [XmlRoot("component")]
        public class Component
        {
            [XmlAttribute("name")]
            public string Name { get; set; }

            /// <summary>
            /// XmlText makes Text the element's content, so this serializes as &lt;component
            /// name="..."&gt;Text&lt;/component&gt;.
            /// </summary>
            [XmlText]
            public string Text { get; set; }
        }


        [Serializable]
        [XmlRoot("phone")]
        public class Phone
        {
            [XmlAttribute("type")]
            public string Type { get; set; }

            [XmlText]
            public string Text { get; set; }
        }

        [Serializable]
        [XmlRoot("content")]
        public class Content
        {
            [XmlElement("text")]
            public Text Text { get; set; }

            /// <summary>
            /// Reviews are written as repeated &lt;review&gt; siblings inside &lt;content&gt;.
            /// </summary>
            [XmlElement("review")]
            public List<Review> Review { get; set; }

            [XmlElement("attributes")]
            public Attributes Attributes { get; set; }

            [XmlElement("image")]
            public Image Image { get; set; }
        }

        [Serializable]
        [XmlRoot("text")]
        public class Text
        {
            [XmlAttribute("type")]
            public string Type { get; set; }

            [XmlElement("link")]
            public string Link { get; set; }

            [XmlElement("title")]
            public string Title { get; set; }

            [XmlElement("author")]
            public string Author { get; set; }

            [XmlElement("body")]
            public string Body { get; set; }

            /// <summary>
            /// Month, day and year are separate string attributes of &lt;date&gt;, written as
            /// given.
            /// </summary>
            [XmlElement("date")]
            public Date Date { get; set; }
            
        }

        [Serializable]
        [XmlRoot("date")]
        public class Date
        {
            [XmlAttribute("month")]
            public string Month { get; set; }

            [XmlAttribute("day")]
            public string Day { get; set; }

            [XmlAttribute("year")]
            public string Year { get; set; }
        }

        [Serializable]
        [XmlRoot("review")]
        public class Review
        {
            [XmlAttribute("type")]
            public string Type { get; set; }

            [XmlElement("link")]
            public string Link { get; set; }

            [XmlElement("title")]
            public string Title { get; set; }

            [XmlElement("author")]
            public string Author { get; set; }

            [XmlElement("rating")]
            public string Rating { get; set; }

            [XmlElement("body")]
            public string Body { get; set; }

            [XmlElement("date")]
            public Date Date { get; set; }

            /// <summary>
            /// Reuses the Date type, but writes it under the element name servicedate.
            /// </summary>
            [XmlElement("servicedate")]
            public Date ServiceDate { get; set; }
        }

        [Serializable]
        [XmlRoot("attributes")]
        public class Attributes
        {
            [XmlElement("website")]
            public string Website { get; set; }

            /// <summary>
            /// The property is named Attribute, but each item is written as a repeated
            /// &lt;client_attr name="..."&gt;value&lt;/client_attr&gt; element.
            /// </summary>
            [XmlElement("client_attr")]
            public List<ClientAttribute> Attribute { get; set; }
        }

        [Serializable]
        [XmlRoot("client_attr")]
        public class ClientAttribute
        {
            [XmlAttribute("name")]
            public string Name { get; set; }

            [XmlText]
            public string Text { get; set; }
        }

        /// <summary>
        /// Has no XmlRoot of its own. Its element name, image, comes from the XmlElement on
        /// Content.Image.
        /// </summary>
        public class Image
        {
            [XmlAttribute("type")]
            public string Type { get; set; }

            [XmlAttribute("url")]
            public string Url { get; set; }

            [XmlElement("link")]
            public string Link { get; set; }

            [XmlElement("title")]
            public string Title { get; set; }
        }

    }
}
