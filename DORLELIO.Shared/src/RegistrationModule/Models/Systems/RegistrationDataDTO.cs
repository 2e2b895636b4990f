/*
 * Plain data holders for one registration and its guests, with the guest list kept on the
 * registration. Arrival and departure each appear twice, as actual and planned dates. There is no
 * validation or logic, so callers must check every value themselves.
 */
namespace DORLELIO.Shared.RegistrationModule.Models.Systems
{
    #region Classes
    public class RegistrationDataDTO
    {
        /// <summary>
        /// Guests starts as an empty list so guests can be added at once, but the public setter can
        /// still replace it with null.
        /// </summary>
        public RegistrationDataDTO()
        {
            Guests = new List<Guest>();
        }

        public string RegistrationId { get; set; }
        public string ReservationNumber { get; set; }

        public bool Change { get; set; }

        public bool Cancel { get; set; }

        public bool Group { get; set; }

        /// <summary>
        /// ArrivalDate, DepartureDate and the two planned dates are non-nullable, so an unset one
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ArrivalDate { get; set; }

        public DateTime DepartureDate { get; set; }

        public DateTime PlannedArrivalDate { get; set; }

        public DateTime PlannedDepartureDate { get; set; }

        public string CountryCode { get; set; }

        public int Adults { get; set; }

        public int Children { get; set; }

        public decimal LogisAmountAfterTax { get; set; }

        public string RegistrationNumber { get; set; }

        public string CarPlateNumber { get; set; }

        public string DisabledPersonIdNumber { get; set; }

        public string ArrivalType { get; set; }

        public string ReasonForTravel { get; set; }

        public string SignatureFileName { get; set; }

        public string SignatureFilePath { get; set; }

        public List<Guest> Guests { get; set; }
    }

    /// <summary>
    /// One person on the registration. Guest has its own CarPlateNumber, separate from the one on
    /// the registration itself.
    /// </summary>
    public class Guest
    {
        public int Number { get; set; }

        public string CardNumber { get; set; }

        public string GuestType { get; set; }

        public string GuestTypeDiscount { get; set; }

        public string GuestTypeDiscountFileName { get; set; }

        public string GuestTypeDiscountFilePath { get; set; }

        public string GuestId { get; set; }

        public string Salutation { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Nation { get; set; }

        /// <summary>
        /// This is the only nullable date here, so a guest can have no birth date at all, which the
        /// registration dates cannot.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        public string Nationality { get; set; }

        public string Language { get; set; }

        public string HomeCountry { get; set; }

        public string Gender { get; set; }

        public string CarPlateNumber { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Company { get; set; }

        public string PassportNumber { get; set; }
    }
    #endregion
}
