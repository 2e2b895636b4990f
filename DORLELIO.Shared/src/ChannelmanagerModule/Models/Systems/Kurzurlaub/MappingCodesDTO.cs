/*
 * Defines two OTA response messages for XmlSerializer to read. OTA_HotelDescriptiveInfoRS lists
 * hotels with their rooms under FacilityInfo and their services under HotelInfo, and
 * OTA_HotelRatePlanRS lists rate plans. No type has a constructor, so every list and child stays
 * null when its element is missing, and all values come back as strings.
 */
using System.Xml.Serialization;

namespace DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Kurzurlaub;

public class MappingCodesDTO
{
	#region OTA_HotelDescriptiveInfoRS
	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelDescriptiveInfoRS
	{
		[XmlAttribute]
		public string EchoToken { get; set; }
		[XmlAttribute]
		public string PrimaryLangID { get; set; }
		[XmlAttribute]
		public string TimeStamp { get; set; }
		[XmlAttribute]
		public string Target { get; set; }
		[XmlAttribute]
		public string Version { get; set; }
		[XmlElement]
		public string Success { get; set; }
		/// <summary>
		/// Read from a HotelDescriptiveContents wrapper holding HotelDescriptiveContent items; a
		/// missing wrapper leaves the list null rather than empty.
		/// </summary>
		[XmlArray]
		[XmlArrayItem(typeof(HotelDescriptiveContent))]
		public List<HotelDescriptiveContent> HotelDescriptiveContents { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class HotelDescriptiveContent
	{
		/// <summary>
		/// HotelCode and HotelName are attributes of each content entry, so one response can
		/// describe several hotels.
		/// </summary>
		[XmlAttribute]
		public string HotelCode { get; set; }
		[XmlAttribute]
		public string HotelName { get; set; }
		[XmlElement]
		public FacilityInfo FacilityInfo { get; set; }
		[XmlElement]
		public HotelInfo HotelInfo { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class HotelInfo
	{
		[XmlArray]
		[XmlArrayItem(typeof(Service))]
		public List<Service> Services { get; set; }
	}

	/// <summary>
	/// This type is separate from BookingsDTO.Service because it is nested in a different outer
	/// class; it carries its amount and currency as its own attributes instead of a Price child.
	/// </summary>
	[Serializable]
	[XmlRoot]
	public class Service
	{
		[XmlAttribute]
		public string ID { get; set; }
		[XmlAttribute]
		public string Code { get; set; }

		[XmlAttribute]
		public string CodeDetail { get; set; }
		[XmlAttribute]
		public string ServiceName { get; set; }
		[XmlAttribute]
		public string ServicePricingType { get; set; }
		[XmlAttribute]
		public string AmountAfterTax { get; set; }
		[XmlAttribute]
		public string CurrencyCode { get; set; }
		[XmlAttribute]
		public string DecimalPlaces { get; set; }
		[XmlElement]
		public string DescriptiveText { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class FacilityInfo
	{
		[XmlArray]
		[XmlArrayItem(typeof(GuestRoom))]
		public List<GuestRoom> GuestRooms { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class GuestRoom
	{
		/// <summary>
		/// Code, Quantity and NumberOfUnits are raw attribute strings; any numeric use requires
		/// parsing and a null check.
		/// </summary>
		[XmlAttribute]
		public string Code { get; set; }
		[XmlAttribute]
		public string Quantity { get; set; }
		[XmlAttribute]
		public string RoomTypeName { get; set; }
		[XmlAttribute]
		public string NumberOfUnits { get; set; }
	}
	#endregion // OTA_HotelDescriptiveInfoRS

	#region OTA_HotelRatePlanRS
	[Serializable]
	[XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05")]
	public class OTA_HotelRatePlanRS
	{
		[XmlAttribute]
		public string EchoToken { get; set; }
		[XmlAttribute]
		public string PrimaryLangID { get; set; }
		[XmlAttribute]
		public string TimeStamp { get; set; }
		[XmlAttribute]
		public string Target { get; set; }
		[XmlAttribute]
		public string Version { get; set; }
		[XmlElement]
		public string Success { get; set; }
		[XmlArray]
		[XmlArrayItem(typeof(RatePlan))]
		public List<RatePlan> RatePlans { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class RatePlan
	{
		[XmlAttribute]
		public string RatePlanID { get; set; }
		[XmlAttribute]
		public string RatePlanCode { get; set; }
		/// <summary>
		/// Read from a Description element, whereas BookingsDTO.RatePlan expects
		/// RatePlanDescription; the two Description classes have the same shape but are distinct
		/// types.
		/// </summary>
		[XmlElement]
		public Description Description { get; set; }
	}

	[Serializable]
	[XmlRoot]
	public class Description
	{
		[XmlAttribute]
		public string Name { get; set; }
		[XmlElement]
		public string Text { get; set; }
	}
	#endregion // OTA_HotelRatePlanRS
}
