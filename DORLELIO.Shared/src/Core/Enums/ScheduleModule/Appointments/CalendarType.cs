/*
 * Four calendar scopes, numbered 0 to 3, from private to general.
 */
namespace DORLELIO.Shared.Core.Enums.ScheduleModule.Appointments
{
    public enum CalendarType
    {
        Private = 0,
        Personal = 1,
        Department = 2,
        General = 3
    }
}
