/*
 * Names the reports that can be produced. Several members come in a plain and a Compressed form
 * that share one German Description, so descriptions alone cannot tell such a pair apart. Values
 * are implicit from HouseKeepingList = 0 to AccommodationStatisticsCH = 14, so adding a member
 * before the end renumbers those after it.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum ReportType 
    {
        [Description("Housekeepingliste")]
        HouseKeepingList,
        [Description("Housekeepingliste")]
        CompressedHouseKeepingList,

        [Description("Kassenbericht")]
        CashJournalList,

        [Description("Zahlungsbericht")]
        PaymentJournal,

        [Description("Rechnungsjournal")]
        InvoiceJournal,
        [Description("Rechnungsjournal")]
        CompressedInvoiceJournal,

        [Description("Anreisende Gäste")]
        ArrivingGuests,
        [Description("Anreisende Gäste")]
        CompressedArrivingGuests,

        /// <summary>
        /// The two revenue reports differ by basis, per their descriptions: services performed, or
        /// services billed.
        /// </summary>
        [Description("Umsatzbericht Leistungserbringung")]
        RevenueGeneration_PerformanceReport,
        
        [Description("Umsatzbericht fakturierte Leistungen")]
        RevenueGeneration_Billed_PerformanceReport,

        [Description("Verpflegungsliste")]
        CateringList,

        /// <summary>
        /// This is the last plain and Compressed pair. The three accommodation statistics reports
        /// after it are single members, one per country.
        /// </summary>
        [Description("Verpflegungsliste")]
        CompressedCateringList,

        /// <summary>
        /// [Beherbergungsstatistik-Deutschland]
        /// Implementiert mit der Version 2022.10.00
        /// </summary>
        [Description("Beherbergungsstatistik Deutschland")]
        AccommodationStatisticsDE,

        /// <summary>
        /// [Beherbergungsstatistik-Österreich]
        /// Implementiert mit der Version 2022.10.00
        /// </summary>
        [Description("Beherbergungsstatistik Österreich")]
        AccommodationStatisticsAT,

        /// <summary>
        /// [Beherbergungsstatistik-Schweiz]
        /// Implementiert mit der Version 2022.10.00
        /// </summary>
        [Description("Beherbergungsstatistik Schweiz")]
        AccommodationStatisticsCH

    }
}
