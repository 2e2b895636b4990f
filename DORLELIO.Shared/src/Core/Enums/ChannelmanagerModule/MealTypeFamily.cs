/*
 * Meal choice set paired by name with HotelType.Family; its values 0 and 1 match MealTypeCity's
 * NotAvailable and Exclusive, then breakfast through all-inclusive follow.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

public enum MealTypeFamily
{
    [Description("Nicht verfügbar")]
    NotAvailable,
    [Description("Exklusive")]
    Exclusive,
    [Description("Frühstück")]
    Breakfast,
    [Description("Halbpension")]
    HalfBoard,
    [Description("Vollpension")]
    FullBoard,
    [Description("All Inclusive")]
    AllInclusive
}
