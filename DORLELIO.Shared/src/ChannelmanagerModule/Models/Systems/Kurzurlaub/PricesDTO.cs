/*
 * Builds an outgoing OTA_HotelRateAmountNotifRQ for XmlSerializer. The root constructor stamps the
 * message, creates the POS requestor chain and creates an empty RateAmountMessages list for one
 * hotel. Callers then add RateAmountMessage entries, each with a StatusApplicationControl date
 * range for a category and rate code. They fill each Rate's BaseByGuestAmts with one price per
 * occupancy. The parameterless constructors exist for XmlSerializer and leave most fields null.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kurzurlaub;

public class PricesDTO
{
	#region OTA_HotelRateAmountNotifRQ
	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelRateAmountNotifRQ
	{
		public OTA_HotelRateAmountNotifRQ()
		{
		}

		public OTA_HotelRateAmountNotifRQ(string agentDutyCode, string hotelId)
		{
			// The round-trip "o" format on a UTC time gives an ISO 8601 string ending in Z; each
			// constructed message gets a fresh TimeStamp and a new GUID EchoToken.
			TimeStamp = DateTime.UtcNow.ToString("o");
			Version = "1.0";
			EchoToken = Guid.NewGuid().ToString();
			// hotelId is used twice, as the HotelCode of RateAmountMessages and as RequestorID.ID,
			// so both always match for messages built here.
			this.RateAmountMessages = new RateAmountMessages(hotelId);
			this.POS = new POS(agentDutyCode, hotelId);
		}

		[XmlAttribute]
		public string TimeStamp { get; set; }
		[XmlAttribute]
		public string Version { get; set; }
		[XmlAttribute]
		public string EchoToken { get; set; }
		[XmlElement]
		public POS POS { get; set; }
		[XmlElement]
		public RateAmountMessages RateAmountMessages { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class POS
	{
		public POS()
		{
			this.Source = new Source();
		}

		public POS(string agentDutyCode, string hotelId)
		{
			this.Source = new Source(agentDutyCode, hotelId);
		}

		[XmlElement]
		public Source Source { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Source
	{
		public Source()
		{
			this.RequestorID = new RequestorID();
		}

		public Source(string agentDutyCode, string hotelId)
		{
			AgentDutyCode = agentDutyCode;
			this.RequestorID = new RequestorID(hotelId);
		}

		[XmlAttribute]
		public string AgentDutyCode { get; set; }
		[XmlElement]
		public RequestorID RequestorID { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RequestorID
	{
		public RequestorID()
		{
		}

		public RequestorID(string hotelId)
		{
			ID = hotelId;
			// Same fixed requestor Type as in BookingsDTO.RequestorID.
			Type = "4";
		}

		[XmlAttribute]
		public string ID { get; set; }
		[XmlAttribute]
		public string Type { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RateAmountMessages
	{
		public RateAmountMessages()
		{
		}

		public RateAmountMessages(string hotelId)
		{
			HotelCode = hotelId;
			this.RateAmountMessage = new List<RateAmountMessage>();
		}

		[XmlAttribute]
		public string HotelCode { get; set; }
		/// <summary>
		/// A plain XmlElement on the list writes each RateAmountMessage directly under
		/// RateAmountMessages with no wrapper, and an empty list writes no children.
		/// </summary>
		[XmlElement]
		public List<RateAmountMessage> RateAmountMessage { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RateAmountMessage
	{
		public RateAmountMessage()
		{
		}

		public RateAmountMessage(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
		{
			this.StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate, dateFrom, dateTo);
			// Starts with an empty Rates list that callers must fill; the parameterless
			// constructor leaves it null, which writes no Rates element.
			Rates = new List<Rate>();
		}

		[XmlElement]
		public StatusApplicationControl StatusApplicationControl { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(Rate))]
		public List<Rate> Rates { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class StatusApplicationControl
	{
		public StatusApplicationControl()
		{
		}

		public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
		{
			InvTypeCode = mappingCategory;
			RatePlanCode = mappingRate;
			// Dates are written as yyyy-MM-dd, so day 5 of month 3 ends in "-03-05". Nothing
			// checks that dateFrom is not after dateTo.
			Start = dateFrom.ToString("yyyy-MM-dd");
			End = dateTo.ToString("yyyy-MM-dd");
		}

		[XmlAttribute]
		public string InvTypeCode { get; set; }
		[XmlAttribute]
		public string RatePlanCode { get; set; }
		[XmlAttribute]
		public string Start { get; set; }
		[XmlAttribute]
		public string End { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Rate
	{
		public Rate()
		{
			// Starts with an empty list so amounts can be added at once; this also runs when
			// XmlSerializer creates the object.
			BaseByGuestAmts = new List<BaseByGuestAmt>();
		}

		[XmlArray]
		[XmlArrayItem(typeof(BaseByGuestAmt))]
		public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class BaseByGuestAmt
	{
		public BaseByGuestAmt()
		{
		}

		public BaseByGuestAmt(int occupancy, Decimal price)
		{
			NumberOfGuests = occupancy.ToString();
			// The price is sent in hundredths with DecimalPlaces "2", so 89.99 becomes "8999".
			// Convert.ToInt32 rounds half to even, so 12.345 becomes 1234 and 12.355 becomes 1236.
			// It throws OverflowException once price * 100 leaves the int range, which is above
			// about 21,474,836.47.
			AmountAfterTax = Convert.ToInt32(price * 100).ToString();
			DecimalPlaces = "2";
			// AgeQualifyingCode is the same fixed value for every amount built with this
			// constructor.
			AgeQualifyingCode = "10";
		}

		[XmlAttribute]
		public string NumberOfGuests { get; set; }
		[XmlAttribute]
		public string AgeQualifyingCode { get; set; }
		[XmlAttribute]
		public string AmountAfterTax { get; set; }
		[XmlAttribute]
		public string DecimalPlaces { get; set; }
	}
	#endregion // OTA_HotelRateAmountNotifRQ
}
