/*
 * Holds the queue names used by background processing, grouped by area: price list and daily price
 * recalculation, order and cash journal retries, thermostat updates, seeding, accounting export,
 * channel manager, planned messages and key figures, and day closing checks. Each member is a
 * const string, so its value is compiled into every assembly that references it. A changed value
 * only reaches those callers after they are rebuilt.
 */
namespace DORLELIO.Shared.Core.Enums.QueueModule;
public static class AzureQueues
{
    /// <summary>
    /// Most values repeat their member name character for character, so searching for either one
    /// finds the other.
    /// </summary>
    public const string AddPackageToPriceListsQueue = "AddPackageToPriceListsQueue";
    public const string AddRateTemplateToPriceListsQueue = "AddRateTemplateToPriceListsQueue";
    public const string AddRoomCategoryToPriceListsQueue = "AddRoomCategoryToPriceListsQueue";
    /// <summary>
    /// This value ends in Function rather than Queue. It is used exactly as written, so renaming it
    /// to match its neighbours changes the queue name itself.
    /// </summary>
    public const string AddChildLevelToPriceListsFunction = "AddChildLevelToPriceListsFunction";
    public const string InheritPriceListsQueue = "InheritPriceListsQueue";
    public const string CalculateDailyPricesForYearQueue = "CalculateDailyPricesForYearQueue";
    public const string CreateOrderForReservationQueue = "CreateOrderForReservationQueue";
    public const string RetryAddCashJournalTransactionQueue = "RetryAddCashJournalTransactionQueue";
    public const string RetryAdvancedPaymentQueue = "RetryAdvancedPaymentQueue";
    public const string RetryCreateInvoiceQueue = "RetryCreateInvoiceQueue";
    public const string RetryCompleteCashJournalQueue = "RetryCompleteCashJournalQueue";
    public const string RetryStartCashJournalQueue = "RetryStartCashJournalQueue";
    /// <summary>
    /// Here the value drops the underscores of the member name, so the string is
    /// RoomCategoryOccupanciesGenerate.
    /// </summary>
    public const string RoomCategory_Occupancies_Generate = "RoomCategoryOccupanciesGenerate";
    public const string UpdateThermostatSettingsByRoomQueue = "UpdateThermostatSettingsByRoomQueue";
    public const string UpdateThermostatSettingsByRoomTypeQueue = "UpdateThermostatSettingsByRoomTypeQueue";

    // NightAudit
    public const string SeedHotelDataQueue = "SeedHotelDataQueue";
    /// <summary>
    /// Seeding is split into two queues, one for per-hotel data and one for global data.
    /// </summary>
    public const string SeedGlobalDataQueue = "SeedGlobalDataQueue";

    // DATEV
    public const string CreateAndSendInvoiceEntryBatchToDATEVQueue = "CreateAndSendInvoiceEntryBatchToDATEVQueue";
    public const string CreateAndSendCashJournalEntryBatchToDATEVQueue = "CreateAndSendCashJournalEntryBatchToDATEVQueue";
    public const string CreateAndSendCusomersVendorsToDATEVQueue = "CreateAndSendCusomersVendorsToDATEVQueue";
    public const string DATEVBulkExportQueue = "DATEVBulkExportQueue";

    // Channelmanager 
    public const string ChannelmanagerUpdateChangedPricesQueue = "ChannelmanagerUpdateChangedPricesQueue";
    public const string ChannelmanagerUpdateChangedRestrictionsQueue = "ChannelmanagerUpdateChangedRestrictionsQueue";
    public const string ChannelmanagerSyncDataQueue = "ChannelmanagerSyncDataQueue";
    public const string ChannelmanagerBookingImportQueue = "ChannelmanagerBookingImportQueue";
    public const string ChannelmanagerBookingRequestQueue = "ChannelmanagerBookingRequestQueue";

    // Night audit
    public const string PlanMessageOfReservationAggregate = "PlanMessageOfReservationAggregate";
    public const string PlanMessageOfReservationInvoice = "PlanMessageOfReservationInvoice";
    /// <summary>
    /// Neither the member names nor the values of Utilization and KPI carry the Queue suffix.
    /// </summary>
    public const string Utilization = "Utilization";
    public const string KPI = "KPI";
    public const string EvaluateReservationBlockingQueue = "EvaluateReservationBlockingQueue";

    // Day Closing

    public const string NightAuditStart = "NightAuditStart";
    /// <summary>
    /// The check queues are listed between NightAuditStart and NightAuditStop. Nothing in this
    /// class fixes the order in which they run.
    /// </summary>
    public const string NightAuditCheckBlocking = "NightAuditCheckBlocking";
    public const string NightAuditCheckArrival = "NightAuditCheckArrival";
    public const string NightAuditCheckOption = "NightAuditCheckOption";
    public const string NightAuditCheckOptionArrival = "NightAuditCheckOptionArrival";
    public const string NightAuditCheckDeparture = "NightAuditCheckDeparture";
    public const string NightAuditCheckWaitList = "NightAuditCheckWaitList";
    public const string NightAuditCheckOffer = "NightAuditCheckOffer";
    public const string NightAuditCheckDueInvoiceAndPayment = "NightAuditCheckDueInvoiceAndPayment";
    public const string NightAuditCheckRoomStatus = "NightAuditCheckRoomStatus";
    public const string NightAuditCheckRegistrationForms = "NightAuditCheckRegistrationForms";
    public const string NightAuditCheckReservationStatus = "NightAuditCheckReservationStatus";
    public const string NightAuditCheckRoomAssignment = "NightAuditCheckRoomAssignment";
    public const string NightAuditStop = "NightAuditStop";
}
