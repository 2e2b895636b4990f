/*
 * Price basis: occupancy-based prices or one room price, with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

public enum PriceType
{
    [Description("Belegungsabhängige Preise")]
    OccupancyBased,
    [Description("Zimmerpreis")]
    RoomBased
}
