/*
 * Flag set of kiosk languages with German labels, member for member the same names and values as
 * IBESettingLanguage, so a cast through int maps one to the other, e.g. French is 32 in both. Each
 * language after German is one bit, so English | Czech = 1 | 4194304 = 4194305. German is 0 and
 * sets no bit, so HasFlag(German) is true for every value.
 */
using DORLELIO.Shared.Core.Extensions;
using System;
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings
{
	[Flags]
	public enum KioskSettingLanguage
	{
		/// <summary>
		/// Only German and English carry an Order attribute, with 0 and 1.
		/// </summary>
		[Description("Deutsch")]
		[Order(0)]
		German = 0,
		[Description("Englisch")]
		[Order(1)]
		English = 1,
		[Description("Bulgarisch")]
		Bulgarian = 2,
		[Description("Dänisch")]
		Danish = 4,
		[Description("Estnisch")]
		Estonian = 8,
		[Description("Finnisch")]
		Finnish = 16,
		[Description("Französisch")]
		French = 32,
		[Description("Griechisch")]
		Greek = 64,
		[Description("Italienisch")]
		Italian = 128,
		[Description("Kroatisch")]
		Croatian = 256,
		[Description("Lettisch")]
		Latvian = 512,
		[Description("Litauisch")]
		Lithuanian = 1024,
		[Description("Niederländisch")]
		Dutch = 2048,
		[Description("Norwegisch")]
		Norwegian = 4096,
		[Description("Polnisch")]
		Polish = 8192,
		[Description("Portugiesisch")]
		Portuguese = 16384,
		[Description("Rumänisch")]
		Romanian = 32768,
		[Description("Russisch")]
		Russian = 65536,
		[Description("Schwedisch")]
		Swedish = 131072,
		[Description("Serbisch")]
		Serbian = 262144,
		[Description("Slowakisch")]
		Slovakian = 524288,
		[Description("Slowenisch")]
		Slovenian = 1048576,
		[Description("Spanisch")]
		Spanish = 2097152,
		[Description("Tschechisch")]
		Czech = 4194304,
		[Description("Türkisch")]
		Turkish = 8388608,
		[Description("Ukrainisch")]
		Ukrainian = 16777216,
		[Description("Ungarisch")]
		Hungarian = 33554432
	}
}
