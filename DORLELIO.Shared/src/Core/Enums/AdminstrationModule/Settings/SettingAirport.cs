/*
 * Font families and font sizes for settings, each labelled through a Display name from
 * DataAnnotations.
 */
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.Settings
{
	/// <summary>
	/// Values are implicit, Arial 0 to Verdana 9 in declaration order; Display names keep the
	/// underscores of the member names.
	/// </summary>
	public enum SettingFontArt
	{
		[Display(Name = "Arial")]
		Arial,
		[Display(Name = "Book_Antiqua")]
		Book_Antiqua,
		[Display(Name = "Calibri")]
		Calibri,
		[Display(Name = "Cambria")]
		Cambria,
		[Display(Name = "Courier")]
		Courier,
		[Display(Name = "Georgia")]
		Georgia,
		[Display(Name = "Helvetica")]
		Helvetica,
		[Display(Name = "Tahoma")]
		Tahoma,
		[Display(Name = "Times_New_Roman")]
		Times_New_Roman,
		[Display(Name = "Verdana")]
		Verdana
	}

	/// <summary>
	/// Each value equals its pixel size, so (int)size16px is 16. Sizes run from 9 to 28, and
	/// casting any other integer gives a value with no member or Display name.
	/// </summary>
	public enum SettingFontSize
	{
		[Display(Name ="9px")]
		size9px = 9,
		[Display(Name = "10px")]
		size10px = 10,
		[Display(Name = "11px")]
		size11px = 11,
		[Display(Name = "12px")]
		size12px = 12,
		[Display(Name = "13px")]
		size13px = 13,
		[Display(Name = "14px")]
		size14px = 14,
		[Display(Name = "15px")]
		size15px = 15,
		[Display(Name = "16px")]
		size16px = 16,
		[Display(Name = "17px")]
		size17px = 17,
		[Display(Name = "18px")]
		size18px = 18,
		[Display(Name = "19px")]
		size19px = 19,
		[Display(Name = "20px")]
		size20px = 20,
		[Display(Name = "21px")]
		size21px = 21,
		[Display(Name = "22px")]
		size22px = 22,
		[Display(Name = "23px")]
		size23px = 23,
		[Display(Name = "24px")]
		size24px = 24,
		[Display(Name = "25px")]
		size25px = 25,
		[Display(Name = "26px")]
		size26px = 26,
		[Display(Name = "27px")]
		size27px = 27,
		[Display(Name = "28px")]
		size28px = 28
	}
}
