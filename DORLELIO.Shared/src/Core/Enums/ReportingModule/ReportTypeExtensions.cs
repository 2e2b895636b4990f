/*
 * Holds per-ReportType rendering settings: the blob path of the report template, the compressed
 * variant of a report, and the page orientation. Passing GetCompressedReportType's result to
 * GetBlobStoragePath yields a compressed template path, since each compressed type has its own
 * file. Each method is a switch, and they differ on unlisted values: the path lookup throws, while
 * the others fall back to the input or to portrait.
 */
using System;

namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public static class ReportTypeExtensions
    {
        /// <summary>
        /// Paths are relative, all under Templates/ReportTemplates, and end in .trdp. A report type
        /// without a case throws NotImplementedException, so a new ReportType that is rendered
        /// needs a case here.
        /// </summary>
        public static string GetBlobStoragePath(this ReportType reportType)
        {
            switch (reportType)
            {
                case ReportType.HouseKeepingList:
                    return "Templates/ReportTemplates/Housekeepinglist_Report.trdp";
                case ReportType.CompressedHouseKeepingList:
                    return "Templates/ReportTemplates/Compressed_Housekeepinglist_Report.trdp";
                case ReportType.CashJournalList:
                    return "Templates/ReportTemplates/CashJournalList_Report.trdp";
                case ReportType.PaymentJournal:
                    return "Templates/ReportTemplates/PaymentJournal_Report.trdp";
                case ReportType.InvoiceJournal:
                    return "Templates/ReportTemplates/InvoiceJournal_Report.trdp";
                case ReportType.CompressedInvoiceJournal:
                    return "Templates/ReportTemplates/Compressed_InvoiceJournal_Report.trdp";
                case ReportType.ArrivingGuests:
                    return "Templates/ReportTemplates/ArrivingGuests_Report.trdp";
                case ReportType.CompressedArrivingGuests:
                    return "Templates/ReportTemplates/Compressed_ArrivingGuests_Report.trdp";
                case ReportType.RevenueGeneration_PerformanceReport:
                    return "Templates/ReportTemplates/RevenueGeneration_PerformanceReport.trdp";
                case ReportType.RevenueGeneration_Billed_PerformanceReport:
                    return "Templates/ReportTemplates/RevenueGeneration_Billed_PerformanceReport.trdp";
                case ReportType.CateringList:
                    return "Templates/ReportTemplates/CateringList_Report.trdp";
                case ReportType.CompressedCateringList:
                    return "Templates/ReportTemplates/Compressed_CateringList_Report.trdp";
                case ReportType.AccommodationStatisticsDE:
                    return "Templates/ReportTemplates/AccommodationStatistics_DE.trdp";
                case ReportType.AccommodationStatisticsAT:
                    return "Templates/ReportTemplates/AccommodationStatistics_AT.trdp";
                case ReportType.AccommodationStatisticsCH:
                    return "Templates/ReportTemplates/AccommodationStatistics_CH.trdp";
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only HouseKeepingList, ArrivingGuests and CateringList are mapped. Every other type,
        /// including InvoiceJournal and types already compressed, is returned as is; for example,
        /// CashJournalList gives CashJournalList.
        /// </summary>
        public static ReportType GetCompressedReportType(this ReportType reportType)
        {
            switch (reportType)
            {
                case ReportType.HouseKeepingList:
                    return ReportType.CompressedHouseKeepingList;
                case ReportType.ArrivingGuests:
                    return ReportType.CompressedArrivingGuests;
                case ReportType.CateringList:
                    return ReportType.CompressedCateringList;
                default:
                    return reportType;
            }
        }

        /// <summary>
        /// Only CateringList is landscape. CompressedCateringList falls under the default and is
        /// portrait.
        /// </summary>
        public static Orientation GetOrientation(this ReportType reportType)
        {
            switch (reportType)
            {
                case ReportType.CateringList:
                    return Orientation.Landscape;
                default:
                    return Orientation.Portrait;
            }
        }
    }
}
