/*
 * Language list marked Obsolete, so each use raises a compiler warning pointing to
 * MasterData.Nations. Members run 0 to 19 in alphabetical order of their English names, so German
 * is 7 and English 5. In IBESettingLanguage and KioskSettingLanguage, German is 0 and English 1,
 * so casting between them changes the language.
 */
using DORLELIO.Shared.Core.Extensions;
using System;
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.Settings
{
	[Flags]
	[Obsolete("Use data from database (MasterData.Nations) instead of this enum")]
	public enum SettingLanguage
	{
		[Description("Belgisch")] Belgian = 0,
		[Description("Bulgarisch")] Bulgarian = 1,
		[Description("Kroatisch")] Croatian = 2,
		[Description("Tschechisch")] Czech = 3,
		[Description("Niederländisch")] Dutch = 4,
		/// <summary>
		/// Only English (Order 1) and German (Order 0) carry an Order attribute.
		/// </summary>
		[Description("Englisch")]
		[Order(1)] English = 5,
		[Description("Französisch")] French = 6,
		[Description("Deutsch")]
		[Order(0)] German = 7,
		[Description("Ungarisch")] Hungarian = 8,
		[Description("Italienisch")] Italian = 9,
		[Description("Polnisch")] Polish = 10,
		[Description("Portugiesisch")] Portuguese = 11,
		[Description("Rumänisch")] Romanian = 12,
		[Description("Russisch")] Russian = 13,
		[Description("Serbisch")] Serbian = 14,
		[Description("Slowakisch")] Slovak = 15,
		[Description("Slowenisch")] Slovenian = 16,
		[Description("Spanisch")] Spanish = 17,
		[Description("Türkisch")] Turkish = 18,
		[Description("Ukrainisch")] Ukrainian = 19
	}
}
