/*
 * Parses one pipe-separated cash desk article record of the form {G|number|tax rate|price} into an
 * article number, a tax rate number and a price, and prints them with German labels. Because the
 * constructor is private, CreateFromCSV is the only way to build an instance.
 */
using System.Globalization;
using System.Text;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

public class CashDeskArticleDTO
{
    private CashDeskArticleDTO()
    {
    }

    public int ArticleNumber { get; set; }
    public int TaxRateNumber { get; set; }
    public decimal Price { get; set; }

    public static CashDeskArticleDTO CreateFromCSV(string csv)
    {
        // Only the prefix is checked here; a record with fewer than three cells fails later with
        // an index error when the cells are read.
        if (csv.StartsWith("{G") == false)
        {
            throw new Exception("Wrong record. The record does not start with an 'G'; it appears to be not an article record.");
        }

        //remove header and tail
        csv = csv.Replace("{G|", "");
        csv = csv.Replace("}", "");

        //get all cells from record
        var records = csv.Split('|');

        // A decimal comma becomes a dot before the invariant parse, so "12,50" gives 12.50.
        return new CashDeskArticleDTO()
        {
            ArticleNumber = int.Parse(records[0]),
            TaxRateNumber = int.Parse(records[1]),
            Price = decimal.Parse(records[2].Replace(',', '.'), CultureInfo.InvariantCulture)
        };
    }

    public override string ToString()
    {
        var strBuilder = new StringBuilder();

        strBuilder.AppendLine($"Artieklnummer: {this.ArticleNumber}");
        strBuilder.AppendLine($"Steuersatznummer: {this.TaxRateNumber}");
        strBuilder.AppendLine($"Preis: {this.Price}");

        return strBuilder.ToString();
    }
}
