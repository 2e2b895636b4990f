/*
 * Four processing states of a registration form, numbered 0 to 3.
 */
namespace DORLELIO.Shared.Core.Enums.ReservationModule.RegistrationForm
{
    public enum RegistrationFormProcessStatus
    {
        New = 0,
        Pending = 1,
        Done = 2,
        Aborted = 3
    }
}
