/*
 * Enumerates the channels a booking can come from. Every member has an explicit value, so
 * reordering the list keeps each number. Only IBE carries a display Description.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.SourceCodes;

public enum SourceCodeType
{
    Other = 0,
    Direkt = 1,

    [Description("Hotelwebseite")]
    IBE = 2,
    /// <summary>
    /// Marked obsolete so any use raises a compiler warning, while value 3 stays taken.
    /// </summary>
    [Obsolete]
    Kiosk = 3,
    GuestApp = 4,
    Booking = 5,
    Expedia = 6,
    Hrs = 7,
    Dirs21 = 8,
    Vioma = 9,
    Seekda = 10,
    Feratel = 11,
    Kurzurlaub = 12,
    KurzMalWeg = 13,
    TOMAS = 14,
    Siteminder = 15,
    AirBnB = 16,
    Hotelspider = 17,
    Hotelnetsolutions = 18,
    Hotelpartner = 19,
    Cultuzz = 20,
    Tramino = 21,
    WalkIn = 22,
    Google = 23,
    HrsDestinationSolutions = 24,
    LuxChannelmanager = 25,
}
