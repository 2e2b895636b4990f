using System;
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.KioskNotificationEvents
{
	/// <summary>
	/// KeyState Events (for KioskClient)
	/// </summary>
	[Flags]
	public enum KeyCardNotificationEvent
	{
		/// <summary>
		/// Keine
		/// </summary>
		[Description("Keine")] None = 0,
		/// <summary>
		/// Schlüssel verloren
		/// </summary>
		[Description("Schlüsselkarte verloren")] LostKeyCard = 1
	}

	/// <summary>
	/// KioskMode Events (for KioskClient)
	/// </summary>
	[Flags]
	public enum KioskModeNotificationEvent
	{
		/// <summary>
		/// Keine
		/// </summary>
		[Description("Keine")] None = 0,
		/// <summary>
		/// Wartungsmodus
		/// </summary>
		[Description("Kiosk geht in Wartungsmodus")] MaintainanceMode = 1
	}

	/// <summary>
	/// BookingState Events (for IBEClient)
	/// </summary>
	[Flags]
	public enum BookingStateNotificationEvent
	{
		/// <summary>
		/// Keine
		/// </summary>
		[Description("Keine")] None = 0,
		/// <summary>
		/// Checkin erfolgreich
		/// </summary>
		[Description("Checkin erfolgreich durchgeführt")] SuccessfullCheckinOccured = 1,
		/// <summary>
		/// Walkin erfolgreich
		/// </summary>
		[Description("Walkin erfolgreich durchgeführt")] SuccessfullWalkinOccured = 2
	}
}
