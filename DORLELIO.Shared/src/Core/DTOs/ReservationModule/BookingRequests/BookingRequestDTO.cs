/*
 * Holds the state of a booking request as it moves through a reservation wizard: the orderer, one
 * entry per requested room, guarantee and credit card data, prepayment and automation switches,
 * info texts, and lists of search results, documents, files and sent messages. The constructor
 * creates every list except Files, which is created at its declaration, and starts WizardStatus at
 * Init, so a new instance has empty lists rather than null ones. Equality, both through IEquatable
 * and through IEqualityComparer, looks only at the Ids of RoomDetails and ignores their order.
 * GetHashCode follows the same rule.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.Payment;
using DORLELIO.Shared.Core.Enums.ReservationModule.RoomSearch;
using System.Diagnostics.CodeAnalysis;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.BookingRequests
{
    public class BookingRequestDTO : IEquatable<BookingRequestDTO>, IEqualityComparer<BookingRequestDTO>
    {
        public ReservationWizardStatus WizardStatus { get; set; }

        public int ReservationNumber
        {
            get;
            set;
        }
        public string Errortext
        {
            get;
            set;
        }
        public OrdererProfile OrdererProfile
        {
            get;
            set;
        }
        public ContactDTO Orderer
        {
            get;
            set;
        }
        public List<BookingRequestRoomDetailsDTO> RoomDetails
        {
            get;
            set;
        }
        public Guid? MarketCodeId
        {
            get; set;
        }
        public Guid? SourceCodeId
        {
            get; set;
        }
        public BookingGuarantee BookingGuarantee { get; set; }
        public string CreditCardNumber { get; set; }
        public string CreditCardOwnerName { get; set; }
        public CreditCardType CreditCardType { get; set; }
        public string CreditCardVerificationCode { get; set; }
        public DateTime CreditCardExpirationDate { get; set; }
        public int? PrepayPercentage
        {
            get;
            set;
        }
        public bool AutomaticSettleUp
        {
            get;
            set;
        }
        /// <summary>
        /// This is a second guarantee value beside BookingGuarantee above. It holds an Id and a
        /// Name rather than that property's BookingGuarantee type.
        /// </summary>
        public BookingGuaranteeModel BookingGuarantees { get; set; }
        public bool AutomateInvoice
        {
            get;
            set;
        }
        public bool AutomatePayment
        {
            get;
            set;
        }
        public string AddressInfoText
        {
            get;
            set;
        }
        public string WaitingListInfoText
        {
            get; set;
        }
        public List<ReservationInfoDTO> ReservationInfos
        {
            get;
            set;
        }
        public ICollection<BookingRequestAdditionalFunctionsDTO> AdditionalFunctions
        {
            get;
            set;
        }
        public List<FileDTO> Files { get; set; } = new List<FileDTO>();
        public List<Guid> RoomSearchTraces { get; set; }
        public List<RoomSearchRoomResultDTO> AvailableRooms { get; set; }
        public List<DocumentSettingDTO> DocumentSettings { get; set; }
        public List<SentMessageDTO> SentMessages { get; set; }

        /// <summary>
        /// Orderer, OrdererProfile, the code Ids and the card fields are not set here, so they keep
        /// their defaults, which is null for the reference types.
        /// </summary>
        public BookingRequestDTO()
        {
            AdditionalFunctions = new List<BookingRequestAdditionalFunctionsDTO>();
            RoomDetails = new List<BookingRequestRoomDetailsDTO>();
            RoomSearchTraces = new List<Guid>();
            AvailableRooms = new List<RoomSearchRoomResultDTO>();
            ReservationInfos = new List<ReservationInfoDTO>();
            DocumentSettings = new List<DocumentSettingDTO>();
            SentMessages = new List<SentMessageDTO>();

            WizardStatus = ReservationWizardStatus.Init;
        }

        /// <summary>
        /// Two requests with the same room Ids are equal whatever else differs. Two requests with
        /// the same orderer, dates or payment data but different room Ids are unequal.
        /// </summary>
        public bool Equals(BookingRequestDTO? other)
        {
            if (other == null)
            {
                return false;
            }

            if (other.RoomDetails == null)
            {
                return false;
            }

            if (this.RoomDetails.Count != other.RoomDetails.Count)
            {
                return false;
            }

            // Sorting both sides by Id makes list order irrelevant. For example, rooms with Ids
            // [B, A] and [A, B] both become [A, B] and compare as equal.
            var thisOrdererd = RoomDetails.OrderBy(x => x.Id);
            var otherOrdererd = other.RoomDetails.OrderBy(x => x.Id);

            for (int i = 0; i < this.RoomDetails.Count; i++)
            {
                var firstElement = thisOrdererd.ElementAtOrDefault(i);
                var secondElement = otherOrdererd.ElementAtOrDefault(i);

                if (firstElement is null || secondElement is null)
                {
                    return false;
                }

                // Room equality comes from BookingRequestRoomDetailsDTO.Equals, which compares
                // only Id.
                if (!firstElement.Equals(secondElement))
                {
                    return false;
                }
            }

            return true;
        }

        public bool Equals(BookingRequestDTO? x, BookingRequestDTO? y)
        {
            // Delegates to the instance Equals, so the comparer and IEquatable give the same
            // answer.
            return x.Equals(y);
        }

        /// <summary>
        /// Starts from zero and XORs in the hash of each room detail's Id.
        /// </summary>
        public int GetHashCode([DisallowNull] BookingRequestDTO obj)
        {
            // XOR ignores order, which matches the Id-sorted comparison in Equals. An empty list
            // gives 0, and two entries with the same Id cancel each other out.
            return obj.RoomDetails.Aggregate(0, (currentHash, nextItem) => currentHash ^ HashCode.Combine(nextItem.Id));
        }
    }
}
