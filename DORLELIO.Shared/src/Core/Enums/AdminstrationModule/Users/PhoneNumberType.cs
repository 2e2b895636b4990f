using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.Users
{
	/// <summary>
	/// Enum to get phone number type
	/// </summary>
	public enum PhoneNumberType
	{
		/// <summary>
		/// Enum to get phone number type as Mobile
		/// </summary>
		[Display(Name = "Mobil")]
		Mobile = 0,
		/// <summary>
		/// Enum to get phone number type as Telephone
		/// </summary>
		[Display(Name = "Telefon")]
		Telephone = 1
	}
}
