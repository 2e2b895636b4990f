/*
 * Holds optional address search criteria (name parts, street, city, postcode); any of them may be
 * null.
 */
namespace DORLELIO.Shared.Core.DTOs.AddressModule.Addresses;
public class AddressSearchDTO
{
	public string? LastName { get; set; }
	public string? FirstName { get; set; }
	public string? Street { get; set; }
	public string? City { get; set; }
	public string? Postcode { get; set; }
}
