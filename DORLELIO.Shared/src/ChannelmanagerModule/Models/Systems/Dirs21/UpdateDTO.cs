/*
 * Builds an availability and rate update request as nested classes shaped for XmlSerializer. An
 * UpdateRequest holds a property id, a timestamp and a list of ProductUpdate entries. Each
 * ProductUpdate holds DateRange entries, and each DateRange pairs start and end dates with an
 * availability count and optional rate updates. Callers build the tree with the constructors,
 * which create empty child lists, then fill those lists before serializing. The order of the XML
 * elements comes from the Order values, not from the order in which members are declared.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Dirs21
{
    public class UpdateDTO
    {
        public UpdateDTO()
        {

        }

        [Serializable]
        [XmlRoot]
        public class UpdateRequest
        {
            public UpdateRequest()
            {
                ProductUpdates = new List<ProductUpdate>();
            }

            /// <summary>
            /// Use this overload for requests that are sent; the parameterless one leaves DateTime
            /// null and PropertyId zero.
            /// </summary>
            public UpdateRequest(Int64 propertyId)
            {
                // System.DateTime is written out in full because the DateTime property of this
                // class would otherwise be resolved in its place. It gives local time with no zone
                // offset.
                DateTime = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                PropertyId = propertyId;
                ProductUpdates = new List<ProductUpdate>();
            }

            [XmlAttribute]
            public string DateTime { get; set; }

            /// <summary>
            /// Serialized as the attribute Property_id instead of the property name.
            /// </summary>
            [XmlAttribute("Property_id")]
            public Int64 PropertyId { get; set; }

            [XmlArray]
            [XmlArrayItem(typeof(ProductUpdate))]
            public List<ProductUpdate> ProductUpdates { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class ProductUpdate
        {
            public ProductUpdate()
            {
                DateRanges = new List<DateRange>();
            }

            /// <summary>
            /// The rateId is only stored in RateId, which is never written to XML.
            /// </summary>
            public ProductUpdate(Int64 categoryId, int? rateId = null)
            {
                CategoryId = categoryId;
                RateId = rateId;
                DateRanges = new List<DateRange>();
            }

            [XmlElement("_id", Order = 1)]
            public Int64 CategoryId { get; set; }

            /// <summary>
            /// Not serialized, so callers can note which rate an update belongs to while building
            /// the tree without affecting the output.
            /// </summary>
            [XmlIgnore]
            public int? RateId { get; set; }

            [XmlArray(Order = 2)]
            [XmlArrayItem(typeof(DateRange))]
            public List<DateRange> DateRanges { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class DateRange
        {
            public DateRange()
            {
                Availability = new Availability();
            }

            /// <summary>
            /// The DateOnly values become yyyy-MM-dd text, and the integer availability is widened
            /// to the double that Availability stores. Both rate lists stay null, so nothing is
            /// written for them unless a caller assigns a list.
            /// </summary>
            public DateRange(DateOnly dateFrom, DateOnly dateTo, int availability)
            {
                Start = dateFrom.ToString("yyyy-MM-dd");
                End = dateTo.ToString("yyyy-MM-dd");
                Availability = new Availability(availability);
            }

            /// <summary>
            /// Because of these Order values the output reads Availability, End, the two
            /// RateUpdates arrays, and Start last, even though Start is declared first.
            /// </summary>
            [XmlElement(Order = 5)]
            public string Start { get; set; }

            [XmlElement(Order = 2)]
            public string End { get; set; }

            [XmlElement(Order = 1)]
            public Availability Availability { get; set; }

            [XmlArray(Order = 3)]
            [XmlArrayItem(typeof(RateUpdate))]
            public List<RateUpdate> RateUpdates { get; set; }

            /// <summary>
            /// This array and the one above both use the element name RateUpdates with RateUpdate
            /// items, so the tag names alone do not show which class produced an entry.
            /// </summary>
            [XmlArray("RateUpdates", Order = 4)]
            [XmlArrayItem(typeof(RateUpdateArrangement), ElementName = "RateUpdate")]
            public List<RateUpdateArrangement> RateUpdatesArrangement { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Availability
        {
            public Availability()
            {

            }

            public Availability(double availability)
            {
                Value = availability;
            }

            [XmlElement]
            public double Value { get; set; }
        }

        /// <summary>
        /// Named RateUpdate so that it serializes under the same tag as the RateUpdate class.
        /// </summary>
        [Serializable]
        [XmlRoot("RateUpdate")]
        public class RateUpdateArrangement
        {
            public RateUpdateArrangement()
            {
                Rate = new Rate();
            }

            /// <summary>
            /// Package entries always get IsPackage set to true here; the parameterless constructor
            /// leaves it null.
            /// </summary>
            public RateUpdateArrangement(int id, string occupancy)
            {
                Id = id;
                Occupancy = occupancy;
                IsPackage = true;
                Rate = new Rate();
            }

            [XmlElement("_id", Order = 1)]
            public int Id { get; set; }

            [XmlElement(Order = 2)]
            public string CTD { get; set; }                    

            [XmlElement(Order = 3)]
            public string Occupancy { get; set; }

            [XmlElement(Order = 4)]
            public bool? IsPackage { get; set; }

            [XmlElement(Order = 6)]
            public string Status { get; set; }

            /// <summary>
            /// Rate is written before Status because its Order is lower, even though it is declared
            /// after Status.
            /// </summary>
            [XmlElement(Order = 5)]
            public Rate Rate { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class RateUpdate
        {
            public RateUpdate()
            {
                Rate = new Rate();
            }

            public RateUpdate(int id, string occupancy)
            {
                Id = id;
                Occupancy = occupancy;
                Rate = new Rate();
            }

            /// <summary>
            /// Used for age-based prices, which set Age and an occupancy range in place of a single
            /// Occupancy value.
            /// </summary>
            public RateUpdate(int id, string age, string occupancyMin, string occupancyMax)
            {
                Id = id;
                Age = age;
                OccupancyMin = occupancyMin;
                OccupancyMax = occupancyMax;
                Rate = new Rate();
            }

            [XmlElement("_id", Order = 1)]
            public int? Id { get; set; }

            [XmlElement(Order = 2)]
            public string Age { get; set; }

            [XmlElement(Order = 3)]
            public string AgeRank { get; set; }

            [XmlElement(Order = 4)]
            public string CTA { get; set; }

            [XmlElement(Order = 5)]
            public string CTD { get; set; }

            [XmlElement(Order = 6)]
            public string MaxLos { get; set; }
                        
            [XmlElement(Order = 7)]
            public string MinLos { get; set; }

            [XmlElement(Order = 8)]
            public string Occupancy { get; set; }

            [XmlElement(Order = 9)]
            public string OccupancyMax { get; set; }

            [XmlElement(Order = 10)]
            public string OccupancyMin { get; set; }

            [XmlElement(Order = 12)]
            public string Status { get; set; }

            [XmlElement(Order = 11)]
            public Rate Rate { get; set; }
        }

        [Serializable]
        [XmlRoot]
        public class Rate
        {
            public Rate()
            {

            }

            /// <summary>
            /// Sets Offsetyp to the fixed string used by this overload; the parameterless
            /// constructor leaves Offsetyp null and Value at 0.
            /// </summary>
            public Rate(double value)
            {
                Offsetyp = "FIXPREIS";
                Value = value;
            }

            [XmlElement(Order = 1)]
            public string Offsetyp { get; set; }

            [XmlElement(Order = 2)]
            public double Value { get; set; }
        }
    }
}
