/*
 * Extends the DashboardDTO entity proxy with loading dashboards per user, saving, and generating
 * registration form reports. It also provides date-based lists of check-ins, check-outs, birthdays
 * and reservation ticker items, plus a list of stay-overs. Every method returns a nullable result,
 * so callers must check for null.
 */
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.DTOs.ReportTemplates;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.DashboardModule.Interfaces;
public interface IDashboardProxy : IEntityProxy<DashboardDTO>
{
    public Task<List<DashboardDTO>?> GetForUserAsync(Guid userId, string? cultureCode = null);

    public Task<ReportRendererDTO?> GenerateEmptyRegistrationFormReportAsync(string? cultureCode = null);

    /// <summary>
    /// Two overloads generate registration form documents. One builds them from a prepared
    /// RegistrationFormReservationDTO, and the other needs only a reservation room id.
    /// </summary>
    public Task<ReportRendererDTO?> GenerateRegistrationFormDocuments(RegistrationFormReservationDTO registrationFormReservation, string? cultureCode = null);

    public Task<ReportRendererDTO?> GenerateRegistrationFormDocuments(Guid reservationRoomId, string? cultureCode = null);

    public Task<DashboardDTO?> SaveAsync(DashboardDTO entity, string? cultureCode = null);

    public Task<List<DashboardCheckInDTO>?> GetCheckInsByDateAsync(DateOnly date);

    public Task<List<DashboardCheckOutDTO>?> GetCheckOutsByDateAsync(DateOnly date);

    /// <summary>
    /// Unlike the neighbouring lists, stay-overs take no date parameter.
    /// </summary>
    public Task<List<DashboardStayOverDTO>?> GetStayOversAsync();

    public Task<List<DashboardContactDTO>?> GetContactsWithBirthdayOnDateAsync(DateOnly date);

    public Task<List<DashboardReservationTickerItemDTO>?> GetReservationTickerItemsByDateAsync(DateOnly date);
}
