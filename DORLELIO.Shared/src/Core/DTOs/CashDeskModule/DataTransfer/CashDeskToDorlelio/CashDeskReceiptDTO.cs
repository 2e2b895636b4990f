/*
 * Groups the parsed parts of one cash desk receipt, an optional reservation, an optional table
 * record and a list of articles, and renders them as an indented text dump. No parsing happens
 * here; the parts come from the CreateFromCSV factories of their own types and are assigned
 * through the public setters.
 */
using System.Text;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

public class CashDeskReceiptDTO
{
    public CashDeskReceiptDTO()
    {
        // The list starts empty so articles can be appended without a null check; the setter can
        // still assign null, which ToString tolerates.
        CashDeskArticles = new List<CashDeskArticleDTO>();
    }

    public CashDeskReservationDTO? CashDeskReservation { get; set; }
    public CashDeskTableDTO? CashDeskTable { get; set; }
    public List<CashDeskArticleDTO>? CashDeskArticles { get; set; }

    public override string ToString()
    {
        var strBuilder = new StringBuilder();

        strBuilder.AppendLine();

        // Each section is written only when its part is set, so a receipt without a reservation
        // simply omits that block.
        if (CashDeskReservation != null)
        {
            strBuilder.AppendLine("Reservation: ");
            // The reservation's integer Id, with any trailing characters already cut off during
            // its parsing, is printed as the reservation number.
            strBuilder.AppendLine($"\tReservationNumber: {CashDeskReservation.Id}");
            strBuilder.AppendLine($"\tRoomNumber: {CashDeskReservation.RoomNumber}");
            strBuilder.AppendLine($"\tTotal Amount: {CashDeskReservation.TotalAmount}");
            strBuilder.AppendLine();
        }

        if (CashDeskTable != null)
        {
            // The table block is indented one tab deeper than the reservation heading and its
            // fields two tabs deep.
            strBuilder.AppendLine("\tTable:");
            strBuilder.AppendLine($"\t\tTableNumber: {CashDeskTable.TableNumber}");
            strBuilder.AppendLine($"\t\tInvoiceNumber: {CashDeskTable.InvoiceNumber}");
            strBuilder.AppendLine($"\t\tCashDesk Number: {CashDeskTable.CashDeskNumber}");
            strBuilder.AppendLine($"\t\tWaiterNumber: {CashDeskTable.WaiterNumber}");
            strBuilder.AppendLine($"\t\tReceiptDate: {CashDeskTable.ReceiptDate}");
            strBuilder.AppendLine($"\t\tReceiptTime: {CashDeskTable.ReceiptTime}");
            strBuilder.AppendLine($"\t\tTipAmount: {CashDeskTable.TipAmount}");
            strBuilder.AppendLine();
        }

        // Any() keeps an empty list from printing an Articles heading with nothing under it; each
        // article is followed by a blank line.
        if (CashDeskArticles != null && CashDeskArticles.Any())
        {
            strBuilder.AppendLine();
            strBuilder.AppendLine("\tArticles:");

            foreach (var cashDeskArticle in CashDeskArticles)
            {
                strBuilder.AppendLine($"\t\tArticleNumber: {cashDeskArticle.ArticleNumber}");
                strBuilder.AppendLine($"\t\tTaxRateNumber: {cashDeskArticle.TaxRateNumber}");
                strBuilder.AppendLine($"\t\tPrice: {cashDeskArticle.Price}");
                strBuilder.AppendLine();
            }
        }

        return strBuilder.ToString();
    }
}
