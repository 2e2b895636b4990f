/*
 * Arrival weekday for offers: 0 keeps the weekday of the request, and Monday to Sunday are 1 to 7.
 * Monday to Saturday match System.DayOfWeek, but Sunday is 0 there and in WorkDay, so a cast turns
 * Sunday's 7 into no DayOfWeek member.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	public enum OfferManagerSettingsArrivalDay
	{
		[Description("Selber Wochentag wie in der Anfrage")] SameDayAsRequest = 0,
		[Description("Montag")] Monday = 1,
		[Description("Dienstag")] Tuesday = 2,
		[Description("Mittwoch")] Wednesday = 3,
		[Description("Donnerstag")] Thursday = 4,
		[Description("Freitag")] Friday = 5,
		[Description("Samstag")] Saturday = 6,
		[Description("Sonntag")] Sunday = 7,
	}
}
