/*
 * Builds the Spider request that pushes booking restrictions for a hotel. The header and
 * credentials follow the same POS → Source → RequestorID shape as the other Spider requests.
 * RulesMessages holds one RulesMessage per category, rate plan and date range, and each message
 * carries BookingRule entries. Each BookingRule constructor fills one kind of rule: an open/closed
 * status, an advance-booking offset, or a length of stay. Unset attributes stay null and
 * XmlSerializer leaves them out, so each rule element carries only its one facet.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Spider;

public class RestrictionsDTO
{
	public RestrictionsDTO()
	{
	}

	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelBookingRuleNotifRQ
	{
		[XmlAttribute]
		public string TimeStamp { get; set; }

		[XmlAttribute]
		public string Target { get; set; }

		[XmlAttribute]
		public string Version { get; set; }

		[XmlElement]
		public POS POS { get; set; }

		[XmlElement]
		public RulesMessages RulesMessages { get; set; }

		public OTA_HotelBookingRuleNotifRQ()
		{
			POS = new POS();
			RulesMessages = new RulesMessages();
		}

		/// <summary>
		/// "test" in any letter case selects Target Test, any other value selects Production, and a
		/// null environment throws. The timestamp is UTC in round-trip form. The rule list starts
		/// empty.
		/// </summary>
		public OTA_HotelBookingRuleNotifRQ(string environment, string user, string password, string hotelId)
		{
			TimeStamp = DateTime.UtcNow.ToString("o");
			Target = (environment.ToUpper() == "TEST" ? "Test" : "Production");
			Version = "1.0";
			POS = new POS(user, password);
			RulesMessages = new RulesMessages(hotelId);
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
	public class RulesMessages
	{
		[XmlAttribute]
		public string HotelCode { get; set; }

		[XmlAttribute]
		public string HotelName { get; set; }

		/// <summary>
		/// The element name comes from the property, so each entry is written as a repeated
		/// RuleMessage element, not as RulesMessages or RulesMessage.
		/// </summary>
		[XmlElement]
		public List<RulesMessage> RuleMessage { get; set; }

		public RulesMessages()
		{
			RuleMessage = new List<RulesMessage>();
		}

		public RulesMessages(string hotelId)
		{
			HotelCode = hotelId;
			RuleMessage = new List<RulesMessage>();
		}
	}

	[Serializable]
	[XmlRoot]
	public class RulesMessage
	{
		[XmlElement]
		public StatusApplicationControl StatusApplicationControl { get; set; }

		[XmlArray]
		[XmlArrayItem(typeof(RestrictionsDTO.BookingRule))]
		public List<BookingRule> BookingRules { get; set; }

		public RulesMessage()
		{
			StatusApplicationControl = new StatusApplicationControl();
			BookingRules = new List<BookingRule>();
		}

		/// <summary>
		/// BookingRules starts empty, so callers add one BookingRule per restriction that should
		/// apply to this category, rate plan and date range.
		/// </summary>
		public RulesMessage(string mappingCategory, string mappingRate, DateOnly dateFrom, DateOnly dateTo)
		{
			StatusApplicationControl = new StatusApplicationControl(mappingCategory, mappingRate, dateFrom, dateTo);
			BookingRules = new List<BookingRule>();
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
			InvCode = mappingCategory;
			RatePlanCode = mappingRate;
			Start = dateFrom.ToString("yyyy-MM-dd");
			End = dateTo.ToString("yyyy-MM-dd");
		}
	}

	[Serializable]
	[XmlRoot]
	public class BookingRule
	{
		[XmlAttribute]
		public string MinAdvancedBookingOffset { get; set; }

		[XmlAttribute]
		public string MaxAdvancedBookingOffset { get; set; }

		/// <summary>
		/// Written as a LengthsOfStay wrapper with LengthOfStay children. It is null unless the
		/// int-time constructor ran, and it is then left out entirely.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(typeof(RestrictionsDTO.LengthOfStay))]
		public List<LengthOfStay> LengthsOfStay { get; set; }

		[XmlElement]
		public RestrictionStatus RestrictionStatus { get; set; }

		public BookingRule()
		{
		}

		/// <summary>
		/// Passing true writes Status Close and false writes Open, so true closes the named
		/// restriction for the message's date range.
		/// </summary>
		public BookingRule(string restriction, bool status)
		{
			RestrictionStatus = new RestrictionStatus(restriction, status);
		}

		/// <summary>
		/// Only "min", in any letter case, sets the minimum offset. Every other value, including
		/// "max" or a misspelling, sets the maximum, and a null type throws. The time text is
		/// passed through unchanged. The overload choice matters: a string time lands here as an
		/// advance offset, while an int time picks the length-of-stay constructor below.
		/// </summary>
		public BookingRule(string type, string time)
		{
			if (type.ToLower() == "min")
			{
				MinAdvancedBookingOffset = time;
			}
			else
			{
				MaxAdvancedBookingOffset = time;
			}
		}

		/// <summary>
		/// Wraps a single LengthOfStay in a new list, so each rule built this way carries exactly
		/// one stay limit.
		/// </summary>
		public BookingRule(string type, int time)
		{
			LengthsOfStay = new List<LengthOfStay>
			{
				new LengthOfStay(type, time)
			};
		}
	}

	[Serializable]
	[XmlRoot]
	public class LengthOfStay
	{
		[XmlAttribute]
		public string MinMaxMessageType { get; set; }

		[XmlAttribute]
		public string Time { get; set; }

		public LengthOfStay()
		{
		}

		/// <summary>
		/// The int time is written as text, so 3 becomes "3". The type string passes through
		/// without any check or case change.
		/// </summary>
		public LengthOfStay(string type, int time)
		{
			MinMaxMessageType = type;
			Time = time.ToString();
		}
	}

	[Serializable]
	[XmlRoot]
	public class RestrictionStatus
	{
		[XmlAttribute]
		public string Restriction { get; set; }

		[XmlAttribute]
		public string Status { get; set; }

		public RestrictionStatus()
		{
		}

		public RestrictionStatus(string restriction, bool status)
		{
			Restriction = restriction;
			Status = (status ? "Close" : "Open");
		}
	}
}
