/*
 * Describes one requested room within a booking request: its category, package and rate, the
 * assigned room, guests and child levels, daily price and balance, reservation status, actual,
 * planned and optional dates and times, cleaning and linen settings, invoice items and extra
 * service articles. Identity and ordering follow different rules: Equals compares only Id, while
 * CompareTo sorts by the category, rate and package names. The constructor creates the guest,
 * invoice item and service article lists, but ChildGuests is left null.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.BookingRequests
{

    public class BookingRequestRoomDetailsDTO : EntityDTO, IEquatable<BookingRequestRoomDetailsDTO>, IComparable<BookingRequestRoomDetailsDTO>
    {
        public Guid RequestId { get; set; }

        public Guid? ReservationId { get; set; }

        public Guid? RoomCategoryId { get; set; }

        public string CategoryName { get; set; }

        public string CategoryShortName { get; set; }

        public Guid? PackageId { get; set; }
        public string PackageName { get; set; }

        public Guid? RateId { get; set; }
        public string RateName { get; set; }

        public Guid? RoomId { get; set; }
        public string RoomNumber { get; set; }
        public string RoomInfoText { get; set; }
        public List<ContactDTO> RoomGuests
        {
            get;
            set;
        }

        public int Adults { get; set; }

        public int Children { get; set; }

        public List<ReservationRoomChildLevelDTO> ChildGuests
        {
            get;
            set;
        }

        public decimal PricePerDay { get; set; }

        public decimal Balance
        {
            get;
            set;
        }

        public ReservationStatus ReservationStatus { get; set; }

        public DateOnly ArrivalDate
        {
            get;
            set;
        }

        public DateOnly DepartureDate
        {
            get;
            set;
        }

        public DateOnly PlannedArrivalDate
        {
            get;
            set;
        }

        public DateOnly PlannedDepartureDate
        {
            get;
            set;
        }

        public TimeSpan? PlannedGuestArrivalTime
        {
            get;
            set;
        }

        public TimeSpan? PlannedGuestDepartureTime
        {
            get;
            set;
        }

        public DateTime? ActualCheckin { get; set; }

        public DateTime? ActualCheckout { get; set; }

        public List<InvoiceItemDTO> InvoiceItems { get; set; }

        public string Theme { get; set; }

        public bool HasCleaning { get; set; }
        public RoomCleaningRhythm? CleaningRhythm { get; set; }
        public bool HasLinenChange { get; set; }
        public RoomCleaningRhythm? LinenChangeRhythm { get; set; }

        /// <summary>
        /// Used for optional bookings
        /// </summary>
        public DateOnly? OptionalBookingDate { get; set; }

        public List<BookingRequestAdditionallyServiceArticleDTO> AdditionallyServiceArticles { get; set; }

        // Flag für UI
        public bool NotChangeable { get; set; }


        /// <summary>
        /// Joins the names as category, then rate, then package, and compares the results with
        /// string.CompareTo, so category text decides first. For example, "Double"+"Flex" gives
        /// "DoubleFlex", which sorts after "DoubleBasicSpa" because B precedes F. Null names join
        /// as empty text, and because there is no separator, "AB"+"C" and "A"+"BC" compare as
        /// equal.
        /// </summary>
        public int CompareTo(BookingRequestRoomDetailsDTO? other)
        {
            return (this.CategoryName + this.RateName + this.PackageName).CompareTo((other.CategoryName + other.RateName + other.PackageName));
        }

        /// <summary>
        /// A null other is never equal. Otherwise only the Ids are compared, so two entries with
        /// one Id count as equal even if their dates or prices differ.
        /// </summary>
        public bool Equals(BookingRequestRoomDetailsDTO? other)
        {
            if (other == null)
            {
                return false;
            }

            return this.Id.Equals(other.Id);
        }

        public BookingRequestRoomDetailsDTO()
        {
            AdditionallyServiceArticles = new List<BookingRequestAdditionallyServiceArticleDTO>();
            RoomGuests = new List<ContactDTO>();
            InvoiceItems = new List<InvoiceItemDTO>();
        }
    }
}
