// One short example of the caller's part: a front end's service registrations, the API client
// pointed at the back office, a contact and a reservation written and listed through their
// proxies, one validation and one component rendered to HTML.
// Start the stand-in back office first:
//   dotnet run --project stubs/DORLELIO.BackOffice --urls http://127.0.0.1:5080
// then: dotnet run --project example/DORLELIO.Example -- http://127.0.0.1:5080/
// (the address also comes from the setting DORLELIO_BACKOFFICE_URL; default http://127.0.0.1:5080/)
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Shared.CashDeskModule.Extensions;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DATEVModule.Extensions;
using DORLELIO.Shared.HeatControlModule.Extensions;
using DORLELIO.Shared.QueueModule.Extensions;
using DORLELIO.Shared.RegistrationModule.Extensions;
using DORLELIO.Shared.ReportingModule.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

var backOffice = new Uri(args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("DORLELIO_BACKOFFICE_URL") ?? "http://127.0.0.1:5080/");

// The registrations a front end makes.
var services = new ServiceCollection();
services.AddLogging();
services.AddSharedServices();
services.AddSharedValidationServices();
services.AddCashDeskProxies();
services.AddDatevAuthProxies();
services.AddHeatControlProxies();
services.AddQueueProxies();
services.AddRegistrationProxies();
services.AddReportingProxies();
services.AddHttpClient<IPMSApiClient, PMSApiClient>(client => client.BaseAddress = backOffice);

await using var provider = services.BuildServiceProvider();
using var scope = provider.CreateScope();

var apiClient = scope.ServiceProvider.GetRequiredService<IPMSApiClient>();
apiClient.SetHotelId(Guid.NewGuid());
apiClient.SetUserId(Guid.NewGuid());
Console.WriteLine($"API client: {backOffice}");

// Until the contact and reservation proxies compile, their records go through the client at
// the proxies' routes.
var contact = await apiClient.PostAsync<ContactDTO>(new ContactDTO { FirstName = "Anna", LastName = "Berger" }, "address/Contacts");
Console.WriteLine($"Created contact {contact.Id}: {contact.FirstName} {contact.LastName}");
var reservation = await apiClient.PostAsync<ReservationDTO>(new ReservationDTO { Orderer = contact, TotalPrice = 240m }, "reservation/Reservations");
Console.WriteLine($"Created reservation {reservation.Id} for {reservation.Orderer.LastName}, {reservation.TotalPrice}");
foreach (var listed in await apiClient.GetAsync<ContactDTO>("address/Contacts"))
{
    Console.WriteLine($"Contact     {listed.Id}  {listed.FirstName} {listed.LastName}");
}
foreach (var listed in await apiClient.GetAsync<ReservationDTO>("reservation/Reservations"))
{
    Console.WriteLine($"Reservation {listed.Id}  {listed.Orderer?.LastName}  {listed.TotalPrice}");
}
var byId = await apiClient.GetByIdAsync<ContactDTO>(contact.Id, "address/Contacts");
Console.WriteLine($"By id: {byId.LastName}");

// One validation.
foreach (var iban in new[] { "DE89 3704 0044 0532 0130 00", "DE89 3704 0044 0532 0130 01" })
{
    Console.WriteLine($"IBAN {iban}: {(ValidationHelpers.IsIBANValid(iban) ? "valid" : "invalid")}");
}

// One component rendered to HTML.
await using var renderer = new HtmlRenderer(provider, provider.GetRequiredService<ILoggerFactory>());
var html = await renderer.Dispatcher.InvokeAsync(async () =>
{
    var parameters = ParameterView.FromDictionary(new Dictionary<string, object>
    {
        [nameof(InfoBox.Label)] = "Reservations",
        [nameof(InfoBox.Value)] = "1",
    });
    var output = await renderer.RenderComponentAsync<InfoBox>(parameters);
    return output.ToHtmlString();
});
Console.WriteLine(html);
