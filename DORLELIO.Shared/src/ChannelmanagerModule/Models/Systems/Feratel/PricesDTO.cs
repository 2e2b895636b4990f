/*
 * Builds the XML notification that sends rates per room mapping and date range. The root request
 * is created with an environment, a username and a hotel id. It fills a POS/Source with the
 * username and a RateAmountMessages container with the hotel code, and the caller then fills that
 * container's message list. Each RateAmountMessage names its mapping and period in
 * StatusApplicationControl and holds Rate entries, each with per-occupancy BaseByGuestAmt prices.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Feratel;


public class PricesDTO
{
    public PricesDTO() { }

    #region General Properties
        
	    [Serializable]
	    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	    public class OTA_HotelRateAmountNotifRQ
	    {
            /// <summary>
            /// XmlSerializer uses this constructor; it leaves TimeStamp, Target and Version null,
            /// so those attributes are omitted.
            /// </summary>
            public OTA_HotelRateAmountNotifRQ()
            {
                POS = new POS();
                RateAmountMessages = new RateAmountMessages();
            }
            
            public OTA_HotelRateAmountNotifRQ(string environment, string feratelUsername,string hotelId)
            {
                // The "o" round-trip format gives an ISO 8601 UTC timestamp ending in Z.
                TimeStamp = DateTime.UtcNow.ToString("o");
                // The match on the word test ignores case, so "test" or "Test" gives Test, while
                // any other value, such as "staging", gives Production; a null environment throws
                // NullReferenceException.
                Target = environment.ToUpper() == "TEST" ? "Test" : "Production";
                Version = "1.0";
                POS = new POS(feratelUsername);
                RateAmountMessages = new RateAmountMessages(hotelId);
            }
			
			[XmlAttribute]
			public string TimeStamp { get; set; }
			[XmlAttribute]
			public string Target { get; set; } = null!;
			[XmlAttribute]
			public string Version { get; set; } = null!;
			[XmlElement]
			public POS POS { get; set; } = null!;
			[XmlElement]
			public RateAmountMessages RateAmountMessages { get; set; } = null!;
	    }
	
		[Serializable, XmlRoot]
		public class POS
		{
			public POS()
			{
				Source = new Source();
			}
			public POS(string feratelUsername)
			{
				Source = new Source(feratelUsername);
			}
			
			[XmlElement]
			public Source Source { get; set; } = null!;
		}
		
		[Serializable, XmlRoot]
		public class Source
		{
			public Source() { }
			public Source(string feratelUsername)
			{
				AgentDutyCode = feratelUsername;
			}				    
			
			[XmlAttribute]
			public string AgentDutyCode { get; set; } = null!;
		}
    
		[Serializable, XmlRoot]
		public class RateAmountMessages
		{
			public RateAmountMessages()
			{
			    RateAmountMessage = new List<RateAmountMessage>();
			}
			public RateAmountMessages(string hotelId)
			{
				HotelCode = hotelId;
				RateAmountMessage = new List<RateAmountMessage>();
			}
			
			[XmlAttribute]
			public string HotelCode { get; set; } = null!;
			[XmlElement]
			public List<RateAmountMessage> RateAmountMessage { get; set; } = null!;
		}
		
		[Serializable, XmlRoot]
		public class RateAmountMessage
		{
			public RateAmountMessage()
			{
				StatusApplicationControl = new StatusApplicationControl();
				Rates = new List<Rate>();
			}
			public RateAmountMessage(string mapping, DateOnly dateFrom, DateOnly dateTo)
			{
				StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
				Rates = new List<Rate>();
			}
			
			[XmlElement]
			public StatusApplicationControl StatusApplicationControl { get; set; } = null!;
			/// <summary>
			/// XmlArray wraps the rates in a Rates element holding one Rate element per entry,
			/// unlike the unwrapped RateAmountMessage list.
			/// </summary>
			[XmlArray]
			[XmlArrayItem(typeof(Rate))]
			public List<Rate> Rates { get; set; } = null!;
		
		}
		
		[Serializable, XmlRoot]
		public class StatusApplicationControl
		{
			public StatusApplicationControl() { }
			public StatusApplicationControl(string mapping, DateOnly dateFrom, DateOnly dateTo)
			{
				InvCode = mapping;
				Start = dateFrom.ToString("yyyy-MM-dd");
				End = dateTo.ToString("yyyy-MM-dd");
			}
			
			[XmlAttribute]
			public string? Start { get; set; }
			[XmlAttribute]
			public string? End { get; set; }
			[XmlAttribute]
			public string? InvCode { get; set; }
			/// <summary>
			/// The constructors never set RatePlanCode, so it is written only when assigned.
			/// </summary>
			[XmlAttribute]
			public string? RatePlanCode { get; set; }
		}
		
		
		[Serializable, XmlRoot]
		public class Rate
		{
			public Rate()
			{
				BaseByGuestAmts = new List<BaseByGuestAmt>();
			}
			
			/// <summary>
			/// Rate has no parameterised constructor, so the caller must assign MinLos and MaxLos,
			/// or they are omitted.
			/// </summary>
			[XmlAttribute]
			public string MinLos { get; set; } = null!;
			[XmlAttribute]
			public string MaxLos { get; set; } = null!;
			[XmlArray]
			[XmlArrayItem(typeof(BaseByGuestAmt))]
			public List<BaseByGuestAmt> BaseByGuestAmts { get; set; } = null!;
		
		}
		
		[Serializable, XmlRoot]
		public class BaseByGuestAmt
		{
			public BaseByGuestAmt() { }
			public BaseByGuestAmt(int occupancy, decimal price)
			{
                NumberOfGuests = occupancy;
                // The decimal price becomes a double for serialization, so 89.90m is written as
                // 89.9; prices with many significant digits can lose precision.
                AmountAfterTax = Convert.ToDouble(price);
            }

			[XmlAttribute]
			public double AmountAfterTax { get; set; }
			[XmlAttribute]
			public int NumberOfGuests { get; set; }
		}
    #endregion
    
}
