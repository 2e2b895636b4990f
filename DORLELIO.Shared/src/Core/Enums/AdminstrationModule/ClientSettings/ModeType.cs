/*
 * Display mode: light (0, the default) or dark (1), with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	public enum ModeType
	{
		[Description("Hell")] Light = 0,
		[Description("Dunkel")] Dark = 1,
	}
}
