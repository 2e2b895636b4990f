/*
 * Calendar contract: fetch a CalendarDTO by name, post events and get a list back, and delete an
 * event by a base64-encoded URI.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.ScheduleModule.Appointments;

namespace DORLELIO.Shared.ScheduleModule.Interfaces.Appointments;
public interface IAppointmentProxy : IEntityProxy<CalendarDTO>
{
    Task<CalendarDTO> GetByCalendar(string calendarName);
    Task<List<EventDTO>> PostAsync(List<EventDTO> entitys, string culturcode = default);
    Task DeleteAsync(string base64EventUri);
}
