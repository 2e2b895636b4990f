/*
 * Parses one cash desk payment record of the form {P|method|amount} into a payment method number
 * and an amount, and prints both with German labels. The private constructor leaves CreateFromCSV
 * as the only factory.
 */
using System.Globalization;
using System.Text;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

public class CashDeskPaymentDTO
{
    private CashDeskPaymentDTO()
    {
    }

    public int PaymentMethodNumber { get; set; }
    public decimal Amount { get; set; }

    public static CashDeskPaymentDTO CreateFromCSV(string csv)
    {
        // A record that passes this prefix check but has fewer than two cells throws an index
        // error when records[1] is read.
        if (csv.StartsWith("{P") == false)
        {
            throw new Exception("Wrong record. The record does not start with an 'P'; it appears to be not a payment record.");
        }

        //remove header and tail
        csv = csv.Replace("{P|", "");
        csv = csv.Replace("}", "");

        //get all cells from record
        var records = csv.Split('|');

        // The comma is turned into a dot so "7,50" parses as 7.50 under the invariant culture.
        return new CashDeskPaymentDTO()
        {
            PaymentMethodNumber = int.Parse(records[0]),
            Amount = decimal.Parse(records[1].Replace(',', '.'), CultureInfo.InvariantCulture),
        };
    }

    public override string ToString()
    {
        var strBuilder = new StringBuilder();

        strBuilder.AppendLine($"Bezahlmethode der Kasse: {this.PaymentMethodNumber}");
        strBuilder.AppendLine($"Betrag: {this.Amount}");

        return strBuilder.ToString();
    }
}
