/*
 * Room cleaning intervals numbered 0 to 3, each with a German Description label; TwiceAWeek sits
 * between Weekly and Monthly.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ReservationModule
{
    public enum RoomCleaningRhythm
    {
        [Description("Täglich")]
        Daily = 0,
        [Description("Wöchentlich")]
        Weekly = 1,
        [Description("Zwei mal wöchentlich")]
        TwiceAWeek = 2,
        [Description("Monatlich")]
        Monthly = 3
    }
}
