/*
 * Booking channel groups IBE, Direkt and OTAs, implicit values 0–2.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule;

public enum BookingChannelGroup
{
    IBE,
    Direkt,
    OTAs,
}
