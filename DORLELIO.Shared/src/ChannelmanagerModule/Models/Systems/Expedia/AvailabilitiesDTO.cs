/*
 * Builds the XML request that pushes room availability per date range: the root AvailRateUpdateRQ
 * holds credentials, the hotel id and a list of updates, and each update pairs a DateRange with a
 * RoomType whose Inventory carries the count. The parameterised constructors cascade downward. A
 * caller creates the root with credentials and hotel id, then appends one AvailRateUpdate per room
 * mapping and period to its empty list. Every value ends up as a string attribute. The
 * parameterless constructors serve XmlSerializer and pre-create child objects so they are not
 * null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Expedia;


public class AvailabilitiesDTO
{
	/// <summary>
	/// The outer class only groups the nested message types and holds no state of its own.
	/// </summary>
	public AvailabilitiesDTO() { }

    #region General Properties

        [Serializable, XmlRoot]
        public class AvailRateUpdateRQ
        {
            public AvailRateUpdateRQ()
            {
                Authentication = new Authentication();
                Hotel = new Hotel();
                AvailRateUpdate = new List<AvailRateUpdate>();
            }

            public AvailRateUpdateRQ(string username, string password, string hotelId)
            {
                Authentication = new Authentication(username, password);
                Hotel = new Hotel(hotelId);
                AvailRateUpdate = new List<AvailRateUpdate>();
            }

            [XmlElement]
            public Authentication Authentication { get; set; } = null!;
            [XmlElement]
            public Hotel Hotel { get; set; } = null!;
            /// <summary>
            /// Because this list is marked XmlElement, each update is written as a repeated
            /// AvailRateUpdate element directly under the root, with no wrapping list element.
            /// </summary>
            [XmlElement]
            public List<AvailRateUpdate> AvailRateUpdate { get; set; } = null!;
        }

        [Serializable, XmlRoot]
        public class Authentication
        {
            public Authentication() { }

            public Authentication(string username, string password)
            {
                Username = username;
                Password = password;
            }

            /// <summary>
            /// Credentials are written as plain attribute values on the Authentication element.
            /// </summary>
            [XmlAttribute("username")]
            public string Username { get; set; } = null!;
            [XmlAttribute("password")]
            public string Password { get; set; } = null!;
        }

        [Serializable, XmlRoot]
        public class Hotel
        {
            public Hotel() { }
            public Hotel(string hotelId)
            {
                Id = hotelId;
            }

            [XmlAttribute("id")]
            public string Id { get; set; } = null!;
        }

        [Serializable, XmlRoot]
        public class AvailRateUpdate
        {

            public AvailRateUpdate()
            {
                DateRange = new DateRange();
                RoomType = new RoomType();
            }
			
			/// <summary>
			/// The mapping and availability count go into the RoomType and the dates into the
			/// DateRange; the closed flag is not set here.
			/// </summary>
			public AvailRateUpdate(string mapping, int availability, DateOnly dateFrom, DateOnly dateTo)
            {
				DateRange = new DateRange(dateFrom, dateTo);
                RoomType = new RoomType(mapping, availability);
			}

            [XmlElement]
            public DateRange DateRange { get; set; } = null!;
            [XmlElement]
            public RoomType RoomType { get; set; } = null!;
        }
        
        [Serializable, XmlRoot]
        public class DateRange
        {
            public DateRange() { }
            public DateRange(DateOnly dateFrom, DateOnly dateTo)
            {
                // The custom format yields zero-padded year-month-day text, so single-digit months
                // and days become two digits.
                From = dateFrom.ToString("yyyy-MM-dd");
                To = dateTo.ToString("yyyy-MM-dd");
            }

            [XmlAttribute("from")]
            public string From { get; set; }= null!;
            [XmlAttribute("to")]
            public string To { get; set; }= null!;
        }
        
        [Serializable, XmlRoot]
        public class RoomType
        {
            public RoomType()
            {
                Inventory = new Inventory();
            }
            public RoomType(string mapping, int availability)
            {
	            Id = mapping;
                Inventory = new Inventory(availability);
            }

            [XmlAttribute("id")]
            public string Id { get; set; } = null!;
            /// <summary>
            /// No constructor assigns Closed, so it stays null and XmlSerializer leaves the closed
            /// attribute out unless a caller sets it.
            /// </summary>
            [XmlAttribute("closed")]
            public string Closed { get; set; } = null!;
            [XmlElement]
			public Inventory Inventory { get; set; } = null!;
        }
        
        [Serializable, XmlRoot]
        public class Inventory
        {
	        public Inventory() { }
	        public Inventory(int availability)
	        {
				// The count is stored as text, so an availability of 5 is written as
				// totalInventoryAvailable="5".
				TotalInventoryAvailable = availability.ToString();
	        }

			[XmlAttribute("totalInventoryAvailable")]
			public string TotalInventoryAvailable { get; set; } = null!;
		}

		#endregion
    
}
