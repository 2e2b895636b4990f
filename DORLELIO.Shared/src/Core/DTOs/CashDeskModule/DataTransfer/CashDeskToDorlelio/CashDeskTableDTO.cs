/*
 * Parses a cash desk table receipt record of the form {T|table|invoice|desk|waiter|date|time|tip}
 * into four integers, a receipt date, a receipt time and a tip amount. The private constructor
 * makes CreateFromCSV the only factory.
 */
using System.Globalization;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

public class CashDeskTableDTO
{
    private CashDeskTableDTO()
    {
    }

    public int TableNumber { get; set; }
    public int InvoiceNumber { get; set; }
    public int CashDeskNumber { get; set; }
    public int WaiterNumber { get; set; }
    public DateOnly ReceiptDate { get; set; }
    public TimeOnly ReceiptTime { get; set; }
    public decimal TipAmount { get; set; }

    public static CashDeskTableDTO CreateFromCSV(string csv)
    {
        if (csv.StartsWith("{T") == false)
        {
            throw new Exception("Wrong record. The record does not start with an 'T'; it appears to be not a table receipt record.");
        }

        //remove header and tail
        csv = csv.Replace("{T|", "");
        csv = csv.Replace("}", "");

        //get all cells from record
        var records = csv.Split('|');

        // The date must be exactly eight digits in yyyyMMdd order and the time six digits in
        // 24-hour HHmmss, so "143005" gives 14:30:05; any other shape throws. The tip has its
        // comma changed to a dot and is parsed with the invariant culture.
        return new CashDeskTableDTO()
        {
            TableNumber = int.Parse(records[0]),
            InvoiceNumber = int.Parse(records[1]),
            CashDeskNumber = int.Parse(records[2]),
            WaiterNumber = int.Parse(records[3]),
            ReceiptDate = DateOnly.ParseExact(records[4], "yyyyMMdd"),
            ReceiptTime = TimeOnly.ParseExact(records[5], "HHmmss"),
            TipAmount = decimal.Parse(records[6].Replace(',', '.'), CultureInfo.InvariantCulture)
        };
    }
}
