/*
 * Enumerates channel-manager and booking-channel systems, numbered implicitly from 0 in
 * declaration order.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

public enum ChannelmanagerSystems
{
    [Description("Booking.com")]
    Booking,
    [Description("Expedia.de")]
    Expedia,
    [Description("HRS")]
    Hrs,
    /// <summary>
    /// Members without a Description attribute have no label text of their own.
    /// </summary>
    Google,
    Feratel,
    [Description("DIRS21")]
    Dirs21,
    Vioma,
    /// <summary>
    /// Here the Description text differs from the member name, so lookups by label and by name see
    /// different strings.
    /// </summary>
    [Description("Seekda")]
    Kognitiv,
    [Description("Kurzurlaub.de")]
    Kurzurlaub,
    [Description("Kurz-mal-weg.de")]
    Kurzmalweg,
    [Description("TOMAS")]
    Tomas,
    Siteminder,
    [Description("Hotel-Spider")]
    HotelSpider,
    [Description("HotelNetSolutions")]
    Hotelnetsolutions,
    [Description("DS Destination Solutions")]
    HrsDestination,
    [Description("LUX Channelmanager")]
    Lux,
    [Description("CHECK24")]
    Check24,
}
