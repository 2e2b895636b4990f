/*
 * Units for an offer time span: days (0, default), weeks or months, with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	public enum OfferManagerSettingsTimeUnit
	{
		[Description("Tage")] Days = 0,
		[Description("Wochen")] Weeks = 1,
		[Description("Monate")] Months = 2,
	}
}
