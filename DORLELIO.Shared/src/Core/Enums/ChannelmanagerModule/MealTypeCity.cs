/*
 * Meal choice set paired by name with HotelType.City: three options with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

public enum MealTypeCity
{
    [Description("Nicht verfügbar")]
    NotAvailable,
    [Description("Exklusive")]
    Exclusive,
    [Description("Inklusive")]
    Inclusive
}
