/*
 * Time zones named by city: Berlin 0 (default), Athen 1, Istanbul 2.
 */
namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.Settings
{
	public enum SettingTimeZone
	{
		Berlin = 0,
		Athen = 1,
		Istanbul = 2
	}
}
