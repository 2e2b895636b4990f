/*
 * Unit of a dispatch delay: direct, days, hours or minutes, valued in steps of ten.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum TimePeriod
{
    [Description("Direkt")]
    Direct = 10,

    [Description("Tage")]
    Days = 20,

    [Description("Stunden")]
    Hours = 30,

    [Description("Minuten")]
    Minutes = 40
}
