using DORLELIO.WebAPI.Services.DATEV.Core.Helpers;

namespace DORLELIO.WebAPI.Services.DATEV.Core.Models.EXTF.CustomersVendors
{
    /// <summary>
    /// One bank account of a customer or vendor. ToString gives its eleven columns of the row,
    /// from Bankleitzahl to Gültig bis; the SEPA mandate reference has its own column further on.
    /// </summary>
    public class BankVerbindung
    {
        public string Bankleitzahl { get; set; }
        public string Bankbezeichnung { get; set; }
        public string Bankkontonummer { get; set; }
        public string Laenderkennzeichen { get; set; }
        public string Iban { get; set; }
        public string Swift { get; set; }
        public string AbweichenderKontoinhaber { get; set; }
        public bool? Hauptbankverbindung { get; set; }
        public DateOnly? GueltigVon { get; set; }
        public DateOnly? GueltigBis { get; set; }
        public string SepaMandatsreferenz { get; set; }

        public override string ToString()
        {
            var list = new List<string>
            {
                ExtfHelper.StringToString(Bankleitzahl),
                ExtfHelper.StringToString(Bankbezeichnung),
                ExtfHelper.StringToString(Bankkontonummer),
                ExtfHelper.StringToString(Laenderkennzeichen),
                ExtfHelper.StringToString(Iban),
                ExtfHelper.StringToString(null),    // "Leerfeld"
                ExtfHelper.StringToString(Swift),
                ExtfHelper.StringToString(AbweichenderKontoinhaber),
                ExtfHelper.BoolToString(Hauptbankverbindung),
                ExtfHelper.DateOnlyToString(GueltigVon, "ddMMyyyy"),
                ExtfHelper.DateOnlyToString(GueltigBis, "ddMMyyyy")
            };

            return string.Join(";", list);
        }
    }
}
