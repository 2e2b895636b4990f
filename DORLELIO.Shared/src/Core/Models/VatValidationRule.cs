/*
 * Pairs a nation code with the regex its VAT IDs must match, for VATValidationAttribute's rules
 * table.
 */
namespace DORLELIO.Shared.Core.Models
{
    public class VatValidationRule
    {
        public string IsoNation { get; set; }

        public string Regex { get; set; }
    }
}
