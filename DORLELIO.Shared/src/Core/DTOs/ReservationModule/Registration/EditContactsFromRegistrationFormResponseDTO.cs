/*
 * Empty response record for editing contacts from a registration form.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

public record EditContactsFromRegistrationFormResponseDTO;
