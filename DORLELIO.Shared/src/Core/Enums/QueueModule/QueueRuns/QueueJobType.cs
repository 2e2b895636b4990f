/*
 * Numbers the kinds of job a queue run can record. Every member has an explicit value, grouped in
 * ranges: low numbers for price list and price recalculation, the 100s for generated figures, 400
 * to 600 for messaging, import and seeding, and the 1000s for day closing. The 1400s, 1500s, 1600s
 * and 1700s hold validation and periodic jobs, payments, retries and smart office. Because each
 * value is explicit, moving a member in the file never changes its number.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.QueueModule.QueueRuns;

// WARNING- never change an existing value of any jobType, as well as never delete a jobType value
public enum QueueJobType
{
    None = 0,

    // Update_Recalc
    PriceList_RateTemplate_Added = 1,
    PriceList_Package_Added = 2,
    PriceList_RoomCategory_Added = 3,
    /// <summary>
    /// Value 4 belongs to RoomCategory_Occupancies_Generate under Other, so this group runs 1, 2,
    /// 3, then 5.
    /// </summary>
    PriceList_Inherit_Prices = 5,
    PriceList_Recalc = 6,
    DailyPrices_Recalc = 7,

    // Other
    RoomCategory_Occupancies_Generate = 4,
    Utilization_Generate = 100,
    KPI_Generate = 101,

    Postman = 400,
    PostmanScheduler = 401,
    SystemNotification = 402,

    DemoAdressData_Generate = 500,
    ReservationV2Import = 501,
    SeedData = 600,

    // Day Closing
    DayClosing = 1000,
    General_DayEnd_CheckArrival = 1001,
    General_DayEnd_CheckArrivalNoShow = 1002,
    General_DayEnd_CheckOptionDate = 1003,
    General_DayEnd_CheckOptionArrival = 1004,
    General_DayEnd_CheckDeparture = 1005,
    General_DayEnd_CheckWaitList = 1006,
    General_DayEnd_CheckOffer = 1007,
    General_DayEnd_CheckDueInvoiceAndPayment = 1008,
    General_DayEnd_CheckRoomStatus = 1009,
    General_DayEnd_CheckAutomaticPayOpenInvoicesWithCreditCard = 1011,
    General_DayEnd_CheckInvoiceProcess = 1012,
    General_DayEnd_CheckDueInvoice = 1013,
    General_DayEnd_CheckDuePayment = 1014,
    General_DayEnd_CheckReservationStatusForAllReservations = 1015,


    /// <summary>
    /// Each action value is its check counterpart plus 200, e.g. CheckArrival 1001 and
    /// ActionArrival 1201. ActionAutomaticSendInvoice 1210 has no check at 1010.
    /// </summary>
    General_DayEnd_ActionArrival = 1201,
    General_DayEnd_ActionArrivalNoShow = 1202,
    General_DayEnd_ActionOptionArrival = 1204,
    General_DayEnd_ActionDeparture = 1205,
    General_DayEnd_ActionWaitList = 1206,
    General_DayEnd_ActionOffer = 1207,
    General_DayEnd_ActionRoomStatus = 1209,
    General_DayEnd_ActionAutomaticSendInvoice = 1210,
    General_DayEnd_ActionAutomaticPayOpenInvoicesWithCreditCard = 1211,
    General_DayEnd_ActionInvoiceProcess = 1212,

    /// <summary>
    /// Day end start, stop and accept take 1401 to 1403, apart from the check and action blocks.
    /// </summary>
    General_DayEnd_Start = 1401,
    General_DayEnd_Stop = 1402,
    General_DayEnd_Accept = 1403,

    // Reservation Validation
    General_CheckReservationValidityPeriod = 1410,

    // Periodic Jobs
    Periodic_AutoCancelOldPendingPayments = 1411,

    // Payments _ Adyen 1500-1599
    [Description("AUTHORISATION")]
    Adyen_Authorisation = 1500,

    /// <summary>
    /// This Description is upper case with underscores and differs from the member name, so a
    /// lookup by description has to use that exact text.
    /// </summary>
    [Description("CANCEL_OR_REFUND")]
    Adyen_Cancel_Or_Refund = 1503,

    // Retry Order
    [Description("Generate_Order")]
    Generate_Order = 1600,

    /// <summary>
    /// Each retry Description repeats its member name exactly.
    /// </summary>
    [Description("Retry_Advanced_Payment")]
    Retry_Advanced_Payment = 1601,

    [Description("Retry_Invoice")]
    Retry_Invoice = 1602,

    [Description("Retry_Start_CashJournal")]
    Retry_Start_CashJournal = 1603,

    [Description("Retry_Add_Transaction")]
    Retry_Add_Transaction = 1604,

    [Description("Retry_Complete_CashJournal")]
    Retry_Complete_CashJournal = 1605,

    // Smart Office
    [Description("Room")]
    Room = 1700,

    [Description("RoomType")]
    RoomType = 1701,

    [Description("Thermostat")]
    Thermostat = 1702,

    [Description("HeatingProfile")]
    HeatingProfile = 1703
}
