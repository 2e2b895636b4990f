/*
 * Whether an adjustment value is absolute (0) or a percentage (1).
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.Shared
{
    public enum AdjustmentValueType
    {
        [Description("Absolut")]
        Absolute = 0,
        [Description("Prozentual")]
        Percentage = 1,
    }
}
