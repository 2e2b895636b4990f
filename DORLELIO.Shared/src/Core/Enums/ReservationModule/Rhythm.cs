/*
 * Repetition intervals from once to yearly, numbered 0 to 4, each with a German label in a
 * Description attribute.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ReservationModule
{
    public enum Rhythm
    {
        [Description("Einmal")]
        Once = 0,
        [Description("Täglich")]
        Daily = 1,
        [Description("Wochentlich")]
        Weekly = 2,
        [Description("Monatlich")]
        Monthly = 3,
        [Description("Jährlich")]
        Yearly = 4
    }
}
