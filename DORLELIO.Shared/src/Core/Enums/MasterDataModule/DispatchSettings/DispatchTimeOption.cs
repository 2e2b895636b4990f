/*
 * Dispatch timing relative to check-in (10–40) or check-out (110–140), with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum DispatchTimeOption
{
    [Description("Check-In Zeitpunkt")]
    AtCheckInTime = 10,

    [Description("Am Check-In Tag")]
    CheckInDay = 20,

    [Description("vor Check-In")]
    BeforeCheckInTime = 30,

    [Description("nach Check-In")]
    AfterCheckInTime = 40,


    /// <summary>
    /// Each check-out value is its check-in counterpart plus 100; BeforeCheckOutTime 130 is
    /// BeforeCheckInTime 30 plus 100.
    /// </summary>
    [Description("Check-Out Zeitpunkt")]
    AtCheckOutTime = 110,

    [Description("Am Check-Out Tag")]
    CheckOutDay = 120,

    [Description("vor Check-Out")]
    BeforeCheckOutTime = 130,

    [Description("nach Check-Out")]
    AfterCheckOutTime = 140,
}
