/*
 * Direction of a time shift: earlier (0, default) or later (1), with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	public enum OfferManagerSettingsTimePoint
	{
		[Description("Früher")] Earlier = 0,
		[Description("Später")] Later = 1
	}
}
