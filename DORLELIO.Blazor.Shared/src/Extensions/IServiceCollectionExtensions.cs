/*
 * Registers the shared client services in one call. Nearly every registration is scoped;
 * SessionDataService is the only singleton, so a single instance is shared across every scope.
 * Each registration maps an interface to one concrete class, so only these types are resolved
 * through their interfaces.
 */
using Append.Blazor.Printing;
using Microsoft.AspNetCore.Components.WebAssembly.Services;
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Services;
using DORLELIO.Blazor.Shared.Services.DateRangeTable;
using DORLELIO.Shared.AdministrationModule.Interfaces.Journals;
using DORLELIO.Shared.AdministrationModule.Proxies.Journals;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Services;

namespace DORLELIO.Blazor.Shared.Extensions
{
    public static class IServiceCollectionExtensions
    {
        public static IServiceCollection AddSharedDataServices(this IServiceCollection services)
        {
            services.AddScoped<IPMSClientStateService, DORLELIOClientStateService>();
            services.AddScoped<IColorDataService, ColorDataService>();
            services.AddScoped<IDateRangeTableDateOrganizierService, DateRangeTableDateOrganizierService>();
            services.AddScoped<IDateRangeTableSelectOrganizierService, DateRangeTableSelectOrganizierService>();
            services.AddScoped<IDateRangeTableReservationOrganizerService, DateRangeTableReservationOrganizerService>();
            services.AddScoped<IDisplayNameService, DisplayNameService>();
            services.AddScoped<IDialogService, DialogService>();
            services.AddScoped<IPMSProcessHandler, DORLELIOProcessHandler>();
            services.AddScoped<ITopRowManager, TopRowManager>();
            services.AddScoped<IInternalNavigationManager, InternalNavigationManager>();
            // A factory is needed because ModuleLazyLoader takes the IServiceCollection itself,
            // which this lambda captures. It also needs LazyAssemblyLoader, which must be
            // registered, or GetRequiredService throws when the loader is resolved.
            services.AddScoped<IModuleLazyLoader>(sp => new ModuleLazyLoader(sp.GetRequiredService<LazyAssemblyLoader>(), services));

            // As a singleton, this one instance lives for the whole application and is shared by
            // every scope.
            services.AddSingleton<ISessionDataService, SessionDataService>();
            services.AddScoped<IPrintingService, PrintingService>();

            services.AddScoped<IJournalProxy, JournalProxy>();

            services.AddScoped<IGridService, GridService>();

            return services;
        }
    }
}
