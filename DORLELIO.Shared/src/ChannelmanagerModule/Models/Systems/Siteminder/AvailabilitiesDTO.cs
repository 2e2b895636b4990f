/*
 * Builds the XML request that sends room availability to Siteminder, in a shape XmlSerializer can
 * write. The root request holds a POS → Source → RequestorID chain for the sender id, plus an
 * AvailStatusMessages block keyed by hotel code. Callers add one AvailStatusMessage to that block
 * per room mapping and date range. The parameterless constructors, which XmlSerializer needs,
 * build empty children. The parameterized ones pass siteminderId and hotelId down the chain and
 * fill in the header fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Siteminder;

/// <summary>
/// Holds no data of its own and serves only to group the nested request types.
/// </summary>
public class AvailabilitiesDTO
{
	public AvailabilitiesDTO()
	{
	}

	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelAvailNotifRQ
	{
		[XmlAttribute]
		public string Version { get; set; }

		[XmlAttribute]
		public string EchoToken { get; set; }

		[XmlAttribute]
		public string TimeStamp { get; set; }

		[XmlElement]
		public POS POS { get; set; }

		[XmlElement]
		public AvailStatusMessages AvailStatusMessages { get; set; }

		/// <summary>
		/// Pre-creates the child objects so that a new request serializes its full element
		/// skeleton, even when left otherwise empty.
		/// </summary>
		public OTA_HotelAvailNotifRQ()
		{
			POS = new POS();
			AvailStatusMessages = new AvailStatusMessages();
		}

		/// <summary>
		/// Stamps local time with its UTC offset (for example 14:05:09+02:00), a fresh GUID as
		/// EchoToken, and Version 1.0. The message list starts empty, so callers must add entries
		/// before serializing.
		/// </summary>
		public OTA_HotelAvailNotifRQ(string siteminderId, string hotelId)
		{
			TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
			EchoToken = Guid.NewGuid().ToString();
			Version = "1.0";
			POS = new POS(siteminderId);
			AvailStatusMessages = new AvailStatusMessages(hotelId);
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

		public POS(string siteminderId)
		{
			Source = new Source(siteminderId);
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

		public Source(string siteminderId)
		{
			RequestorID = new RequestorID(siteminderId);
		}
	}

	[Serializable]
	[XmlRoot]
	public class RequestorID
	{
		[XmlAttribute]
		public string Type { get; set; }

		[XmlAttribute]
		public string ID { get; set; }

		public RequestorID()
		{
		}

		public RequestorID(string siteminderId)
		{
			ID = siteminderId;
			Type = "22";
		}
	}

	[Serializable]
	[XmlRoot]
	public class AvailStatusMessages
	{
		[XmlAttribute]
		public string HotelCode { get; set; }

		/// <summary>
		/// Because XmlElement sits on a list, each entry is written as a repeated
		/// AvailStatusMessage element directly under this block, with no wrapper. An empty list
		/// writes none.
		/// </summary>
		[XmlElement]
		public List<AvailStatusMessage> AvailStatusMessage { get; set; }

		public AvailStatusMessages()
		{
			AvailStatusMessage = new List<AvailStatusMessage>();
		}

		public AvailStatusMessages(string hotelId)
		{
			HotelCode = hotelId;
			AvailStatusMessage = new List<AvailStatusMessage>();
		}
	}

	[Serializable]
	[XmlRoot]
	public class AvailStatusMessage
	{
		[XmlAttribute]
		public string BookingLimit { get; set; }

		[XmlElement]
		public StatusApplicationControl StatusApplicationControl { get; set; }

		public AvailStatusMessage()
		{
			StatusApplicationControl = new StatusApplicationControl();
		}

		/// <summary>
		/// BookingLimit is the availability count as text, so 5 becomes "5". The room mapping and
		/// the date range are passed down to StatusApplicationControl.
		/// </summary>
		public AvailStatusMessage(string mapping, int availability, DateOnly dateFrom, DateOnly dateTo)
		{
			BookingLimit = availability.ToString();
			StatusApplicationControl = new StatusApplicationControl(mapping, dateFrom, dateTo);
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
		public string InvTypeCode { get; set; }

		[XmlAttribute]
		public string RatePlanCode { get; set; }

		/// <summary>
		/// The weekday flags and RatePlanCode are never set by the constructors here. XmlSerializer
		/// omits null attributes, so they appear only when a caller assigns them.
		/// </summary>
		[XmlAttribute]
		public string Mon { get; set; }

		[XmlAttribute]
		public string Tue { get; set; }

		[XmlAttribute]
		public string Weds { get; set; }

		[XmlAttribute]
		public string Thur { get; set; }

		[XmlAttribute]
		public string Fri { get; set; }

		[XmlAttribute]
		public string Sat { get; set; }

		[XmlAttribute]
		public string Sun { get; set; }

		public StatusApplicationControl()
		{
		}

		/// <summary>
		/// Only InvTypeCode and the two dates are filled. The dates use a four-digit year, month
		/// and day joined by hyphens, with no time part.
		/// </summary>
		public StatusApplicationControl(string mapping, DateOnly dateFrom, DateOnly dateTo)
		{
			InvTypeCode = mapping;
			Start = dateFrom.ToString("yyyy-MM-dd");
			End = dateTo.ToString("yyyy-MM-dd");
		}
	}
}
