/*
 * Four members, Booking = 0 through Checkout = 3.
 */
namespace DORLELIO.Shared.MasterDataModule.Enums
{
    /// <summary>
    /// default(DisplayStatus) is Booking.
    /// </summary>
    public enum DisplayStatus
    {
        Booking,
        Checkin,
        Billing,
        Checkout
    }
}
