/*
 * Kiosk reservation search fields with German labels and Order 0 to 7 in declaration order.
 * Non-zero values are distinct bits from 1 to 64, so FirstName | DateOfBirth = 1 | 64 = 65 selects
 * both; without [Flags], ToString prints such sums as numbers.
 */
using DORLELIO.Shared.Core.Extensions;
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	public enum KioskReservationSearchField
	{
		[Description("Kein")][Order(0)]
		None = 0,
		[Description("Vorname")][Order(1)]
		FirstName = 1,
		[Description("Firma")][Order(2)]
		Company = 2,
		[Description("Ort")][Order(3)]
		AddressCity = 4,
		[Description("Abreisedatum")][Order(4)]
		DepartureDate = 8,
		[Description("Reservierungsnummer")][Order(5)]
		ReservationNumber = 16,
		[Description("E-Mail")][Order(6)]
		Email = 32,
		[Description("Geburtsdatum")][Order(7)]
		DateOfBirth = 64
	}
}
