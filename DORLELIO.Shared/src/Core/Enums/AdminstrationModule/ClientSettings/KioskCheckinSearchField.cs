/*
 * Kiosk check-in search fields with German labels. Non-zero values are distinct bits, so LastName
 * | Email = 1 | 16 = 17 selects both; without [Flags], ToString prints such a sum as a number.
 */
using DORLELIO.Shared.Core.Extensions;
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	public enum KioskCheckinSearchField
	{
		[Description("Kein")][Order(0)]
		None = 0,
		[Description("Nachname")][Order(1)]
		LastName = 1,
		[Description("Vorname")][Order(2)]
		FirstName = 2,
		[Description("Firma")][Order(3)]
		Company = 4,
		[Description("Buchungsnummer")][Order(4)]
		ReservationNumber = 8,
		[Description("E-Mail")][Order(6)]
		Email = 16
	}
}
