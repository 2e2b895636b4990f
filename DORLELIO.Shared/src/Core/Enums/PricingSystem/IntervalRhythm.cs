/*
 * How often an item applies: daily, on arrival day, on departure day, or once.
 */
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum IntervalRhythm
{
    Täglich = 0,
    Anreisetag = 1,
    Abreisetag = 2,
    Einmalig = 3,
}
