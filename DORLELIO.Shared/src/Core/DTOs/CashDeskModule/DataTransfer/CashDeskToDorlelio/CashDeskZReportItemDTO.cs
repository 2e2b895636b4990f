/*
 * Groups one table record with its articles and payments and prints them as a German-labelled text
 * block. Compared with the receipt type, it has no reservation and adds payments. Both lists start
 * empty, and each section of the dump is written only when its part is present.
 */
using System.Text;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

public class CashDeskZReportItemDTO
{
    public CashDeskZReportItemDTO()
    {
        // Both lists start empty so parsed records can be appended directly; the setters may still
        // assign null, which ToString checks for.
        CashDeskArticles = new List<CashDeskArticleDTO>();
        CashDeskPayments = new List<CashDeskPaymentDTO>();
    }

    public CashDeskTableDTO? CashDeskTable { get; set; }
    public List<CashDeskArticleDTO>? CashDeskArticles { get; set; }
    public List<CashDeskPaymentDTO>? CashDeskPayments { get; set; }

    public override string ToString()
    {
        var strBuilder = new StringBuilder();

        strBuilder.AppendLine();

        // Table fields are printed one tab deep under a flat heading, unlike the deeper nesting in
        // the receipt dump.
        if (CashDeskTable != null)
        {
            strBuilder.AppendLine("Tisch:");
            strBuilder.AppendLine($"\tNummer: {CashDeskTable.TableNumber}");
            strBuilder.AppendLine($"\tRechnungsnummer: {CashDeskTable.InvoiceNumber}");
            strBuilder.AppendLine($"\tKassennummer: {CashDeskTable.CashDeskNumber}");
            strBuilder.AppendLine($"\tNummer der Bedienung: {CashDeskTable.WaiterNumber}");
            strBuilder.AppendLine($"\tDatum: {CashDeskTable.ReceiptDate}");
            strBuilder.AppendLine($"\tUhrzeit: {CashDeskTable.ReceiptTime}");
            strBuilder.AppendLine($"\tTrinkgeld: {CashDeskTable.TipAmount}");
            strBuilder.AppendLine();
        }

        // A null or empty article list prints no Artikel heading at all; each article is followed
        // by a blank line.
        if (CashDeskArticles != null && CashDeskArticles.Any())
        {
            strBuilder.AppendLine();
            strBuilder.AppendLine("Artikel:");

            foreach (var cashDeskArticle in CashDeskArticles)
            {
                strBuilder.AppendLine($"\tNummer: {cashDeskArticle.ArticleNumber}");
                strBuilder.AppendLine($"\tSteuersatznummer: {cashDeskArticle.TaxRateNumber}");
                strBuilder.AppendLine($"\tPreis: {cashDeskArticle.Price}");
                strBuilder.AppendLine();
            }
        }

        // Payments follow the same rule: the section appears only when at least one payment
        // exists, and each payment ends with a blank line.
        if (CashDeskPayments != null && CashDeskPayments.Any())
        {
            strBuilder.AppendLine();
            strBuilder.AppendLine("Zahlungen:");

            foreach (var payment in CashDeskPayments)
            {
                strBuilder.AppendLine($"\tNummer der Bezahlmethode: {payment.PaymentMethodNumber}");
                strBuilder.AppendLine($"\tBetrag: {payment.Amount}");
                strBuilder.AppendLine();
            }
        }

        return strBuilder.ToString();
    }
}
