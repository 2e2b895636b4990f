/*
 * Builds the Spider room-list request and reads its response, which lists the room types and rate
 * plans defined for a hotel. The request carries the credentials in POS → Source → RequestorID and
 * a single HotelRoomList that names the hotel. The response reuses HotelRoomList, filled with
 * RoomStays that hold RoomType and RatePlan entries. Parameterless constructors exist so
 * XmlSerializer can create and fill these objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Spider;

public class MappingCodesDTO
{
	public MappingCodesDTO()
	{
	}

	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelRoomListRQ
	{
		[XmlAttribute]
		public string Version { get; set; }

		[XmlAttribute]
		public string Target { get; set; }

		[XmlAttribute]
		public string TimeStamp { get; set; }

		[XmlElement]
		public POS POS { get; set; }

		/// <summary>
		/// XmlArray writes a HotelRoomLists wrapper element with one HotelRoomList child per entry.
		/// This differs from XmlElement lists, which repeat without a wrapper.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(typeof(MappingCodesDTO.HotelRoomList))]
		public List<HotelRoomList> HotelRoomLists { get; set; }

		public OTA_HotelRoomListRQ()
		{
			POS = new POS();
			HotelRoomLists = new List<HotelRoomList>();
		}

		/// <summary>
		/// An environment equal to "test" in any letter case gives Target Test. Every other value,
		/// including an empty string, gives Production, and null throws. TimeStamp is UTC in
		/// round-trip format ending in Z. The request asks about one hotel only.
		/// </summary>
		public OTA_HotelRoomListRQ(string environment, string user, string password, string hotelId)
		{
			TimeStamp = DateTime.UtcNow.ToString("o");
			Target = (environment.ToUpper() == "TEST" ? "Test" : "Production");
			Version = "1.0";
			// The user and password are carried through POS and Source into the RequestorID
			// attributes ID and MessagePassword.
			POS = new POS(user, password);
			HotelRoomLists = new List<HotelRoomList>
			{
				new HotelRoomList(hotelId)
			};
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
	public class HotelRoomList
	{
		[XmlAttribute]
		public string HotelCode { get; set; }

		[XmlAttribute]
		public string HotelName { get; set; }

		[XmlArray]
		[XmlArrayItem(typeof(MappingCodesDTO.RoomStay))]
		public List<RoomStay> RoomStays { get; set; }

		/// <summary>
		/// RoomStays stays null here. A null list is left out when serializing, and when
		/// deserializing it is filled only if the response has a RoomStays element, so readers
		/// should check for null.
		/// </summary>
		public HotelRoomList()
		{
		}

		/// <summary>
		/// Only HotelCode is set; HotelName and RoomStays stay null, so the request element carries
		/// just the hotel code.
		/// </summary>
		public HotelRoomList(string hotelId)
		{
			HotelCode = hotelId;
		}
	}

	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelRoomListRS
	{
		[XmlAttribute]
		public string Version { get; set; }

		[XmlAttribute]
		public string Target { get; set; }

		[XmlAttribute]
		public string TimeStamp { get; set; }

		[XmlArray]
		[XmlArrayItem(typeof(MappingCodesDTO.HotelRoomList))]
		public List<HotelRoomList> HotelRoomLists { get; set; }

		/// <summary>
		/// The nested RoomStays, RoomTypes and RatePlans lists are not pre-created, so any of them
		/// can be null when the response omits that element.
		/// </summary>
		public OTA_HotelRoomListRS()
		{
			HotelRoomLists = new List<HotelRoomList>();
		}
	}

	[Serializable]
	[XmlRoot]
	public class RoomStay
	{
		[XmlArray]
		[XmlArrayItem(typeof(MappingCodesDTO.RoomType))]
		public List<RoomType> RoomTypes { get; set; }

		[XmlArray]
		[XmlArrayItem(typeof(MappingCodesDTO.RatePlan))]
		public List<RatePlan> RatePlans { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RoomType
	{
		/// <summary>
		/// IsRoom and the occupancy values arrive as raw attribute text and are not parsed into
		/// bool or numbers.
		/// </summary>
		[XmlAttribute]
		public string IsRoom { get; set; }

		[XmlAttribute]
		public string RoomID { get; set; }

		[XmlElement]
		public RoomDescription RoomDescription { get; set; }

		[XmlElement]
		public Occupancy Occupancy { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RoomDescription
	{
		[XmlAttribute]
		public string Name { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Occupancy
	{
		[XmlAttribute]
		public string MinOccupancy { get; set; }

		[XmlAttribute]
		public string MaxOccupancy { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RatePlan
	{
		[XmlAttribute]
		public string RatePlanID { get; set; }

		[XmlAttribute]
		public string RatePlanName { get; set; }
	}
}
