// One short example of the caller's part: a front end's service registrations, the API client
// pointed at the back office, a contact and a reservation written and listed through their
// proxies, one validation and one component rendered to HTML.
// Start the stand-in back office first:
//   dotnet run --project stubs/DORLELIO.BackOffice --urls http://127.0.0.1:5080
// then: dotnet run --project example/DORLELIO.Example -- http://127.0.0.1:5080/
// (the address also comes from the setting DORLELIO_BACKOFFICE_URL; default http://127.0.0.1:5080/)
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Blazor.Shared.Extensions;
using DORLELIO.Shared.AccountingModule.Extensions;
using DORLELIO.Shared.AddressModule.Extensions;
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.AdministrationModule.Extensions;
using DORLELIO.Shared.AutomaticItemBookingModule.Extensions;
using DORLELIO.Shared.CashDeskModule.Extensions;
using DORLELIO.Shared.CashJournalModule.Extensions;
using DORLELIO.Shared.ChannelmanagerModule.Extensions;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DashboardModule.Extensions;
using DORLELIO.Shared.DATEVModule.Extensions;
using DORLELIO.Shared.EventmanagerModule.Extensions;
using DORLELIO.Shared.GuestPortalModule.Extensions;
using DORLELIO.Shared.HeatControlModule.Extensions;
using DORLELIO.Shared.MasterDataModule.Extensions;
using DORLELIO.Shared.PaymentModule.Extensions;
using DORLELIO.Shared.PricingSystemModule.Extensions;
using DORLELIO.Shared.QueueModule.Extensions;
using DORLELIO.Shared.RegistrationModule.Extensions;
using DORLELIO.Shared.ReportingModule.Extensions;
using DORLELIO.Shared.ReservationModule.Extensions;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

var backOffice = new Uri(args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("DORLELIO_BACKOFFICE_URL") ?? "http://127.0.0.1:5080/");

// The registrations a front end makes.
var services = new ServiceCollection();
services.AddLogging();
services.AddSharedServices().AddSharedValidationServices();
services.AddAccountingProxies().AddAddressProxies().AddAdministrationProxies().AddAutomaticItemBookingProxies()
    .AddCashDeskProxies().AddCashJournalProxies().AddChannelmanagerProxies().AddDashboardProxies()
    .AddDatevAuthProxies().AddEventmanagerProxies().AddGuestPortalProxies().AddHeatControlProxies()
    .AddMasterDataProxies().AddMessageProxies().AddPaymentProxies().AddPricingSystemProxies()
    .AddQueueProxies().AddRegistrationProxies().AddReportingProxies().AddReservationProxies();
services.AddSharedDataServices();
// One client per scope (a user's session): the hotel and user set on it reach every proxy's request.
services.AddHttpClient(nameof(PMSApiClient), client => client.BaseAddress = backOffice);
services.AddScoped<IPMSApiClient>(provider => new PMSApiClient(provider.GetRequiredService<IHttpClientFactory>().CreateClient(nameof(PMSApiClient))));

await using var provider = services.BuildServiceProvider();
using var scope = provider.CreateScope();

var apiClient = scope.ServiceProvider.GetRequiredService<IPMSApiClient>();
apiClient.SetHotelId(Guid.NewGuid());
apiClient.SetUserId(Guid.NewGuid());
Console.WriteLine($"API client: {backOffice}");

// A contact and a reservation for it, written and listed through their proxies.
var contacts = scope.ServiceProvider.GetRequiredService<IContactProxy>();
var reservations = scope.ServiceProvider.GetRequiredService<IReservationProxy>();

var contact = await contacts.PostAsync(new ContactDTO { FirstName = "Anna", LastName = "Berger", Email = "anna.berger@example.org" });
Console.WriteLine($"Created contact {contact.Id}: {contact.FirstName} {contact.LastName}");
var reservation = await reservations.PostAsync(new ReservationDTO { Orderer = contact, TotalPrice = 240m });
Console.WriteLine($"Created reservation {reservation.Id} for {reservation.Orderer.LastName}, {reservation.TotalPrice}");

foreach (var listed in await contacts.GetAsync())
{
    Console.WriteLine($"Contact     {listed.Id}  {listed.FirstName} {listed.LastName}");
}
foreach (var listed in await reservations.GetAsync())
{
    Console.WriteLine($"Reservation {listed.Id}  {listed.Orderer?.LastName}  {listed.TotalPrice}");
}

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
