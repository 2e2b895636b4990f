/*
 * Holds a booking copied to the clipboard: the reservation being built, the room searches and the
 * rooms they found. Two models are equal when their reservation requests are equal. The hash uses
 * the same value, so the room lists never affect equality.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

namespace DORLELIO.Blazor.Shared.Models
{
    public class ClipboardBookingModel : IEquatable<ClipboardBookingModel>
    {
        public bool Equals(ClipboardBookingModel other)
        {
            if (other == null)
            {
                return false;
            }

            // Comparison is left to ReservationDTO, so two models with different room lists but
            // equal requests still match.
            if (!ReservationRequest.Equals(other.ReservationRequest))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            // A non-model argument becomes null through the cast, which makes the result false.
            return Equals(obj as ClipboardBookingModel);
        }
        public override int GetHashCode()
        {
            // Room searches play no part in equality, so they stay out of the hash.
            return ReservationRequest.GetHashCode();
        }

        public List<RoomSearchDTO> RoomSearches { get; set; } = new List<RoomSearchDTO>();
        public ReservationDTO ReservationRequest { get; set; } = new ReservationDTO();
        public List<RoomSearchRoomResultDTO> AllAvailableRooms { get; set; } = new List<RoomSearchRoomResultDTO>();
    }
}
