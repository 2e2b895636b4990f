/*
 * Hotel kind, city or family, with German Description labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

public enum HotelType
{
    [Description("Stadthotel")]
    City,
    [Description("Familienhotel")]
    Family
}
