/*
 * Builds the Spider request that pushes room rates for a hotel. The root holds the credentials in
 * POS → Source → RequestorID and a RateAmountMessages block keyed by hotel code. Callers add one
 * RateAmountMessage per category, rate plan and date range, each holding Rate entries with
 * per-occupancy BaseByGuestAmt prices. Prices are sent as whole minor units together with the
 * number of decimal places. Parameterless constructors let XmlSerializer build the objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Spider;

public class PricesDTO
{
	public PricesDTO()
	{
	}

	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelRateAmountNotifRQ
	{
		[XmlAttribute]
		public string Version { get; set; }

		[XmlAttribute]
		public string Target { get; set; }

		[XmlAttribute]
		public string TimeStamp { get; set; }

		[XmlElement]
		public POS POS { get; set; }

		[XmlElement]
		public RateAmountMessages RateAmountMessages { get; set; }

		public OTA_HotelRateAmountNotifRQ()
		{
			POS = new POS();
			RateAmountMessages = new RateAmountMessages();
		}

		/// <summary>
		/// The header follows the same rules as the other Spider requests. "test" in any case
		/// selects Test, anything else selects Production, and a null environment throws. TimeStamp
		/// is UTC in round-trip format. The message list starts empty and HotelName stays unset.
		/// </summary>
		public OTA_HotelRateAmountNotifRQ(string environment, string user, string password, string hotelId)
		{
			TimeStamp = DateTime.UtcNow.ToString("o");
			Target = (environment.ToUpper() == "TEST" ? "Test" : "Production");
			Version = "1.0";
			POS = new POS(user, password);
			RateAmountMessages = new RateAmountMessages(hotelId);
		}
	}

	[Serializable]
	[XmlRoot]
	public class POS
	{
		[XmlElement]
		public Source Source { get; set; }

		public POS()
		{
			Source = new Source();
		}

		public POS(string user, string password)
		{
			Source = new Source(user, password);
		}
	}

	[Serializable]
	[XmlRoot]
	public class Source
	{
		[XmlElement]
		public RequestorID RequestorID { get; set; }

		public Source()
		{
			RequestorID = new RequestorID();
		}

		public Source(string user, string password)
		{
			RequestorID = new RequestorID(user, password);
		}
	}

	[Serializable]
	[XmlRoot]
	public class RequestorID
	{
		[XmlAttribute]
		public string ID { get; set; }

		[XmlAttribute]
		public string MessagePassword { get; set; }

		public RequestorID()
		{
		}

		public RequestorID(string user, string password)
		{
			ID = user;
			MessagePassword = password;
		}
	}

	[Serializable]
	[XmlRoot]
	public class RateAmountMessages
	{
		[XmlAttribute]
		public string HotelCode { get; set; }

		[XmlAttribute]
		public string HotelName { get; set; }

		/// <summary>
		/// Each entry is written as its own RateAmountMessage element under this block, with no
		/// wrapper.
		/// </summary>
		[XmlElement]
		public List<RateAmountMessage> RateAmountMessage { get; set; }

		public RateAmountMessages()
		{
			RateAmountMessage = new List<RateAmountMessage>();
		}

		public RateAmountMessages(string hotelId)
		{
			HotelCode = hotelId;
			RateAmountMessage = new List<RateAmountMessage>();
		}
	}

	[Serializable]
	[XmlRoot]
	public class RateAmountMessage
	{
		[XmlAttribute]
		public string LocatorID { get; set; }

		[XmlElement]
		public StatusApplicationControl StatusApplicationControl { get; set; }

		[XmlArray]
		[XmlArrayItem(typeof(PricesDTO.Rate))]
		public List<Rate> Rates { get; set; }

		public RateAmountMessage()
		{
			StatusApplicationControl = new StatusApplicationControl();
			Rates = new List<Rate>();
		}

		/// <summary>
		/// LocatorID is not set here and is omitted unless assigned. Rates starts empty, so callers
		/// add at least one Rate with its guest amounts. The category mapping becomes InvCode and
		/// the rate mapping becomes RatePlanCode.
		/// </summary>
		public RateAmountMessage(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
		{
			StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate, dateFrom, dateTo);
			Rates = new List<Rate>();
		}
	}

	[Serializable]
	[XmlRoot]
	public class StatusApplicationControl
	{
		[XmlAttribute]
		public string Start { get; set; }

		[XmlAttribute]
		public string End { get; set; }

		[XmlAttribute]
		public string InvCode { get; set; }

		[XmlAttribute]
		public string RatePlanCode { get; set; }

		public StatusApplicationControl()
		{
		}

		public StatusApplicationControl(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
		{
			Start = dateFrom.ToString("yyyy-MM-dd");
			End = dateTo.ToString("yyyy-MM-dd");
			InvCode = mappingCategory;
			RatePlanCode = mappingRate;
		}
	}

	[Serializable]
	[XmlRoot]
	public class Rate
	{
		/// <summary>
		/// Written as a BaseByGuestAmts wrapper that holds one BaseByGuestAmt element per entry,
		/// typically one per occupancy.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(typeof(PricesDTO.BaseByGuestAmt))]
		public List<BaseByGuestAmt> BaseByGuestAmts { get; set; }

		public Rate()
		{
			BaseByGuestAmts = new List<BaseByGuestAmt>();
		}
	}

	[Serializable]
	[XmlRoot]
	public class BaseByGuestAmt
	{
		[XmlAttribute]
		public string AmountAfterTax { get; set; }

		[XmlAttribute]
		public string DecimalPlaces { get; set; }

		[XmlAttribute]
		public string NumberOfGuests { get; set; }

		[XmlAttribute]
		public string AgeQualifyingCode { get; set; }

		[XmlAttribute]
		public string CurrencyCode { get; set; }

		public BaseByGuestAmt()
		{
		}

		/// <summary>
		/// The price is scaled by 100 and rounded to an int, and DecimalPlaces 2 tells the receiver
		/// where the point sits, so 89.99 becomes 8999. Convert.ToInt32 rounds halves to even:
		/// 12.345 becomes 1234 and 12.355 becomes 1236. A price whose scaled value exceeds int
		/// range throws OverflowException. AgeQualifyingCode is never set here.
		/// </summary>
		public BaseByGuestAmt(int occupancy, decimal price, string currencyCode)
		{
			NumberOfGuests = occupancy.ToString();
			AmountAfterTax = Convert.ToInt32(price * 100m).ToString();
			DecimalPlaces = "2";
			CurrencyCode = currencyCode;
		}
	}
}
