/*
 * Client-side proxy for dashboard data that turns each method into an IPMSApiClient call under the
 * dashboard route. Fetching user dashboards and saving take an optional culture code. Registration
 * form requests are posted, and their replies come back as report renderer DTOs. The check-in,
 * check-out, stay-over, birthday and ticker lists are plain GETs, with any date embedded in the
 * path.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.DTOs.ReportTemplates;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DashboardModule.Interfaces;

namespace DORLELIO.Shared.DashboardModule.Proxies;

public class DashboardProxy : DORLELIOProxyBase<DashboardDTO>, IDashboardProxy, IEntityProxy<DashboardDTO>
{
    private readonly IPMSApiClient client;

    /// <summary>
    /// Route prefix shared by every call in this class.
    /// </summary>
    public override string Controller { get; set; } = "dashboard/Dashboards";

    public DashboardProxy(IPMSApiClient client, ILogger<DashboardProxy> logger) : base(client)
    {
        this.client = client;
    }

    public async Task<List<DashboardDTO>> GetForUserAsync(Guid userId, string? cultureCode = null)
    {
        return await client.GetForAsync<DashboardDTO>(Controller, $"user/{userId}", cultureCode);
    }

    public async Task<DashboardDTO> SaveAsync(DashboardDTO entity, string? cultureCode = null)
    {
        return await client.PostAsync<DashboardDTO>(entity, Controller, "SaveAsync", cultureCode);
    }

    public async Task<ReportRendererDTO> GenerateEmptyRegistrationFormReportAsync(string? cultureCode = null)
    {
        // No body is sent; null! only suppresses the nullable warning for the required body
        // parameter.
        return await client.PostAsync<ReportRendererDTO>(null!, Controller, "GenerateEmptyRegistrationFormReport", cultureCode);
    }

    public async Task<ReportRendererDTO> GenerateRegistrationFormDocuments(RegistrationFormReservationDTO registrationFormReservation, string? cultureCode = null)
    {
        return await client.PostAsync<ReportRendererDTO>(registrationFormReservation, Controller, "GenerateRegistrationFormDocuments", cultureCode);
    }

    public async Task<ReportRendererDTO> GenerateRegistrationFormDocuments(Guid reservationRoomId, string? cultureCode = null)
    {
        // Targets the same action as the overload above, but the reservation room id travels in
        // the path instead of in a posted DTO.
        return await client.PostAsync<ReportRendererDTO>(null!, Controller, $"GenerateRegistrationFormDocuments/{reservationRoomId}", cultureCode);
    }

    public async Task<List<DashboardCheckInDTO>> GetCheckInsByDateAsync(DateOnly date)
    {
        // The date is formatted as a four-digit year, a two-digit month and a two-digit day joined
        // by hyphens, so each query addresses one calendar day.
        return await client.GetAsync<DashboardCheckInDTO>(Controller, $"GetCheckInsByDate/{date:yyyy-MM-dd}");
    }

    public async Task<List<DashboardCheckOutDTO>> GetCheckOutsByDateAsync(DateOnly date)
    {
        // Route segments are sent exactly as written, including the Async suffix here.
        return await client.GetAsync<DashboardCheckOutDTO>(Controller, $"GetCheckOutsByDateAsync/{date:yyyy-MM-dd}");
    }

    public async Task<List<DashboardStayOverDTO>> GetStayOversAsync()
    {
        // No date or culture code is passed; only the fixed segment is requested.
        return await client.GetAsync<DashboardStayOverDTO>(Controller, $"GetStayOversAsync");
    }

    public async Task<List<DashboardContactDTO>> GetContactsWithBirthdayOnDateAsync(DateOnly date)
    {
        return await client.GetAsync<DashboardContactDTO>(Controller, $"GetContactsWithBirthdayOnDate/{date:yyyy-MM-dd}");
    }

    public async Task<List<DashboardReservationTickerItemDTO>> GetReservationTickerItemsByDateAsync(DateOnly date)
    {
        return await client.GetAsync<DashboardReservationTickerItemDTO>(Controller, $"GetReservationTickerItemsByDate/{date:yyyy-MM-dd}");
    }
}
