/*
 * A single night's date span and its summed price.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public class Night
    {
        public DateOnly From { get; set; }
        public DateOnly Until { get; set; }
        public decimal Price { get; set; }
    }
}
