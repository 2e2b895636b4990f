// Stand-in for the product's back-office Web API (the server of every proxy and of IPMSApiClient),
// which is not part of this repository; it also serves the routes of the local carrier (named
// HttpClient "DORLELIO.LocalCarrier") and of the hotel gateway ("DORLELIO.Gateway").
// Start: dotnet run --project stubs/DORLELIO.BackOffice --urls http://127.0.0.1:PORT
using DORLELIO.BackOffice;

var app = WebApplication.CreateBuilder(args).Build();
app.MapBackOffice();
app.Run();
