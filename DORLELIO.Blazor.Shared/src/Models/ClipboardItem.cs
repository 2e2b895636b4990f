/*
 * Wraps a clipboard entry, keyed by a Guid: its booking model, its cart search requests and the
 * time it was added. Equality, hashing and ordering all use only Id, so two items with the same Id
 * match whatever they contain.
 */
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Blazor.Shared.Models
{
    public class ClipboardItem : IEquatable<ClipboardItem>, IComparable<ClipboardItem>, IId
    {
        public Guid Id { get; set; }
        public DateTime AddedAt { get; set; }
        public ClipboardBookingModel Bookings { get; set; }
        public List<DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch.RoomSearchRequestDTO> ShoppingCardItems { get; set; }

        public bool Equals(ClipboardItem other)
        {
            if (other == null)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ClipboardItem);
        }

        public int CompareTo(ClipboardItem other)
        {
            // Items sort by Guid value, not by AddedAt, so a sorted list does not follow the order
            // items were added.
            return this.Id.CompareTo(other.Id);
        }
    }
}
