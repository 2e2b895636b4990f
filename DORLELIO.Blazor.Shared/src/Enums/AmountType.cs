/*
 * Amount kinds (currency or percentage) with German display labels in Description attributes.
 */
using System.ComponentModel;

namespace DORLELIO.Blazor.Shared.Enums
{
    public enum AmountType
    {
        [Description("Währung")]
        Currency = 0,
        [Description("Prozentual")]
        Percentage = 1
    }
}
