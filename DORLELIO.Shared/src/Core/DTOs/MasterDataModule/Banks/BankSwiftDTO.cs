/*
 * Holds one bank code record as string fields plus one integer, with BankSwiftDTO wrapping a
 * single record under its Bank_code property.
 */
namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Banks;

public class Bank_Code
{
	/// <summary>
	/// The null! initializers only silence nullable warnings, so a new instance still holds null in
	/// each string until a value is assigned.
	/// </summary>
	public string Code { get; set; } = null!;

	public int Property { get; set; }

	public string Description { get; set; } = null!;

	public string Postal_code { get; set; } = null!;

	public string City { get; set; } = null!;

	public string Bank_name { get; set; } = null!;

	public string Pan { get; set; } = null!;

	public string Bic { get; set; } = null!;

	public string Mark_of_conformity { get; set; } = null!;
}

public class BankSwiftDTO
{
	public Bank_Code Bank_code { get; set; } = null!;
}
