/*
 * Shapes bank lookup data as a wrapper whose single Bank_code property holds one bank record:
 * code, location, bank name, Pan, Bic and a conformity mark.
 */
namespace DORLELIO.Shared.Core.Models
{
    public class BankSwiftDTO
    {
        public Bank_Code Bank_code { get; set; }
    }

    public class Bank_Code
    {
        public string Code { get; set; }
        public int Property { get; set; }
        public string Description { get; set; }
        public string Postal_code { get; set; }
        public string City { get; set; }
        public string Bank_name { get; set; }
        public string Pan { get; set; }
        public string Bic { get; set; }
        public string Mark_of_conformity { get; set; }
    }
}
