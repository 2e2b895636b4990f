/*
 * Carries a contact's history totals: a person count and a total price.
 */
namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
public class ContactHistoryInfo
{
    public int Persons { get; set; }
    public decimal TotalPrice { get; set; }
}
