/*
 * Fields a reservation search can target: orderer and main guest name, company and email, plus
 * reservation, booking and room numbers, city and dates. Implicit values run 0 to 13.
 */
namespace DORLELIO.Shared.Core.Enums.ReservationModule;

public enum ReservationSearchField
{
    OrdererFirstName,
    OrdererLastName,
    OrdererCompany,
    OrdererEmail,
    MainGuestFirstName,
    MainGuestLastName,
    MainGuestCompany,
    MainGuestEmail,
    ReservationNumber,
    ExternalBookingNumber,
    RoomNumber,
    MainGuestAddressCity,
    MainGuestDateOfBirth,
    DepartureDate,
}
