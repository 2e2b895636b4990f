/*
 * Distinguishes the three data kinds a channel manager sync covers: availability, price and
 * restriction.
 */
namespace DORLELIO.Shared.Core.Shared.Enums.ChannelmanagerModule;

public enum ChannelmanagerSyncType
{
    Availability,
    Price,
    Restriction
}
