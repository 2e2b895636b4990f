/*
 * Pairs a booking guarantee's Guid Id with a display Name.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.BookingRequests
{
    public class BookingGuaranteeModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
